/*
 * Drives a touch-controlled side-scrolling character through a CharacterController. Each Update
 * first reads the left, right and jump pads together with the pause, level-advance and death flags
 * on Player and Player2, moving paired button sprites in z and choosing horizontal movement. It
 * then runs the jump and gravity logic and, while airborne, picks a still sprite frame from
 * vertical speed on the AnimateTexture of the GameController-tagged object. After one Move it
 * picks walk or idle animation from the grounded state. The velocity field carries vertical speed
 * between frames, and blokhit is a public flag read once per frame.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class SidescrollControl : MonoBehaviour {
    /// <summary>
    /// All three pads are polled every frame with no null check, so each must be assigned before
    /// Update runs.
    /// </summary>
    public Joystick jumpTouchPad;
    public Joystick leftTouchPad;
    public Joystick rightTouchPad;
    /// <summary>
    /// Kept between frames: it is set only while a side pad qualifies, otherwise it starts from
    /// last frame's value, which already holds the displacement passed to Move.
    /// </summary>
    public Vector3 movement = Vector3.zero;
    public AudioClip VoiceClip;
    public bool jump;
    /// <summary>
    /// Seconds spent airborne since leaving the ground; holding jump extends the rise only while
    /// this is under 0.27.
    /// </summary>
    public float counter;
    public float forwardSpeed = 4;
    public float backwardSpeed = 4;
    /// <summary>
    /// Upward speed a jump sets; a block hit drops it to 0 and landing restores it from
    /// jumpSpeedBackup.
    /// </summary>
    public float jumpSpeed = 40;
    public float jumpSpeedBackup = 40;
    /// <summary>
    /// Multiplies both side speeds: with the defaults 4 by 4, a held pad asks for 16 units per
    /// second along x.
    /// </summary>
    public float snelheid = 4;
    /// <summary>
    /// Scales Physics.gravity.y for the vertical velocity only; the full Physics.gravity later
    /// added to movement is not scaled by it.
    /// </summary>
    public float gravity = 10;
    /// <summary>
    /// Written outside this class; when true, the next Update zeroes rise and jump speed, then
    /// clears it.
    /// </summary>
    public bool blokhit;
    private Transform thisTransform;
    /// <summary>
    /// Update only moves these in z: at most one sprite of each pair is at the front depth, and
    /// both go to 300 while paused, advancing or dead.
    /// </summary>
    public Transform Righter;
    public Transform Righter2;
    public Transform Lefter;
    public Transform spawnPoint;
    public Transform Lefter2;
    public Transform Jumper;
    public Transform Jumper2;
    /// <summary>
    /// Player must carry PauseMenu and DieMenu and Player2 LevelAdvance; Update casts the
    /// GetComponent results and reads their flags directly, so a missing one throws.
    /// </summary>
    public Transform Player;
    public Transform Player2;
    private CharacterController character;
    /// <summary>
    /// Vertical speed carried across frames; it is zeroed whenever the character is grounded after
    /// Move.
    /// </summary>
    public Vector3 velocity;
    /// <summary>
    /// Set only while grounded with the jump pad released, so holding the pad through a landing
    /// does not jump again.
    /// </summary>
    private bool canJump = true;
    /// <summary>
    /// Caches the controller and, when the saved spawnPoint preference is 1, moves to spawnPoint;
    /// PlayerPrefs.GetInt returns 0 for a missing key, so the scene's start position is kept.
    /// </summary>
    public virtual void Start(){
        this.thisTransform = ((Transform)(this.GetComponent(typeof(Transform))));
        this.character = ((CharacterController)(this.GetComponent(typeof(CharacterController))));
        if (PlayerPrefs.GetInt("spawnPoint") == 1) {
            base.gameObject.transform.position = spawnPoint.transform.position;
        }
    }
    /// <summary>
    /// Disables the jump pad and this component, so Update stops and no further movement or
    /// animation is applied.
    /// </summary>
    public virtual void OnEndGame(){
        this.jumpTouchPad.Disable();
        base.enabled = false;
    }
    public virtual void Update() {
        // Jumper2 goes back to z 300 whenever the pad is held or play is halted, and comes to -50
        // otherwise.
        if ((this.jumpTouchPad.IsFingerDown() == true || ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause == true || ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause == true || ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die == true)) {
            int depth = 300;
            Vector3 pos = this.Jumper2.transform.position;
            pos.z = depth;
            this.Jumper2.transform.position = pos;
        }
        else {
            int depth = -50;
            Vector3 pos = this.Jumper2.transform.position;
            pos.z = depth;
            this.Jumper2.transform.position = pos;
        }
        // Mirror of the check above with every flag negated, so Jumper comes to -50 only when the
        // pad is held and nothing halts play; paused with the pad released, both sit at 300.
        if ((this.jumpTouchPad.IsFingerDown() == true && ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause == false && ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause == false && ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die == false)) {
            int depth = -50;
            Vector3 pos = this.Jumper.transform.position;
            pos.z = depth;
            this.Jumper.transform.position = pos;
        }
        else {
            int depth = 300;
            Vector3 pos = this.Jumper.transform.position;
            pos.z = depth;
            this.Jumper.transform.position = pos;
        }
        // Same pattern for the right pad, with -15 as the front depth.
        if ((this.rightTouchPad.IsFingerDown() == true || ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause || ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause || ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die)) {
            int depth = 300;
            Vector3 pos = this.Righter2.transform.position;
            pos.z = depth;
            this.Righter2.transform.position = pos;
        }
        else {
            int depth = -15;
            Vector3 pos = this.Righter2.transform.position;
            pos.z = depth;
            this.Righter2.transform.position = pos;
        }
        // Right movement is set only here; the left check below runs later and overwrites it when
        // both pads qualify.
        if ((this.rightTouchPad.IsFingerDown() == true && ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause == false && ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause == false && ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die == false)) {
            movement = Vector3.right * forwardSpeed*snelheid;
            int depth = -15;
            Vector3 pos = this.Righter.transform.position;
            pos.z = depth;
            this.Righter.transform.position = pos;
        }
        else {
            int depth = 300;
            Vector3 pos = this.Righter.transform.position;
            pos.z = depth;
            this.Righter.transform.position = pos;
        }
        if ((this.leftTouchPad.IsFingerDown() == true || ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause || ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause || ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die)) {
            int depth = 300;
            Vector3 pos = this.Lefter2.transform.position;
            pos.z = depth;
            this.Lefter2.transform.position = pos;
        }
        else {
            int depth = -15;
            Vector3 pos = this.Lefter2.transform.position;
            pos.z = depth;
            this.Lefter2.transform.position = pos;
        }
        if ((this.leftTouchPad.IsFingerDown() == true && ((PauseMenu)(this.Player.GetComponent(typeof(PauseMenu)))).pause == false && ((LevelAdvance)(this.Player2.GetComponent(typeof(LevelAdvance)))).pause == false && ((DieMenu)(this.Player.GetComponent(typeof(DieMenu)))).die == false)) {
            // With the defaults this gives -16 along x; any halting flag blocks both side pads,
            // leaving movement as carried from last frame.
            movement = Vector3.right * backwardSpeed*-snelheid;
            int depth = -15;
            Vector3 pos = this.Lefter.transform.position;
            pos.z = depth;
            this.Lefter.transform.position = pos;
        }
        else {
            int depth = 300;
            Vector3 pos = this.Lefter.transform.position;
            pos.z = depth;
            this.Lefter.transform.position = pos;
        }
        // isGrounded still reflects the previous frame's Move, since this frame's Move has not run
        // yet.
        if (this.character.isGrounded) {
            this.counter = 0;
            // Restoring jumpSpeed here undoes a block hit's zeroing as soon as the character
            // lands.
            this.jumpSpeed = this.jumpSpeedBackup;
            this.jump = false;
            Joystick jumpPad = this.jumpTouchPad;
            // canJump returns only on release, so a jump fires on the press, not on a pad held
            // down.
            if (!jumpPad.IsFingerDown())
                this.canJump = true;
            if (this.canJump && jumpPad.IsFingerDown()) {
                this.jump = true;
                this.canJump = false;
                this.JumperSound();
            }
            // With the default 40, velocity.y becomes 40 before this frame's Move.
            if (this.jump) {
                this.velocity.y = this.jumpSpeed;
            }
        }
        else {
            this.counter += Time.deltaTime;
            // Holding the pad in the first 0.27 s of air resets the rise to jumpSpeed each frame,
            // so a longer hold gives a higher jump; jump is true only after a ground jump, so
            // walking off a ledge gets no boost.
            if (this.jumpTouchPad.IsFingerDown() && this.counter < 0.27F && this.jump) {
                this.velocity.y = this.jumpSpeed;
            }
            // Applied after the hold reset, so even a held frame loses one step: at Unity's
            // default -9.81, gravity 10 and 0.02 s per frame, about 1.96.
            this.velocity.y += Physics.gravity.y * this.gravity * Time.deltaTime;
            this.canJump = false;
            // Looked up by tag on every airborne frame; the tagged object must carry
            // AnimateTexture.
            GameObject gameController = GameObject.FindGameObjectWithTag("GameController");
            // Picks a still frame from row 2 by vertical speed with fps 0: above 26 is column 0
            // and each lower band steps one column, so 12 falls in 9 to 16 and gives column 3.
            // Exact band edges such as 21, and speeds at or below -25, match no band, so the last
            // set frame stays. A dead character skips all bands.
            if (!(this.velocity.y <= 26) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 0;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= 21) && !(this.velocity.y >= 26) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 1;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= 16) && !(this.velocity.y >= 21) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= 9) && !(this.velocity.y >= 16) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 3;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= 4) && !(this.velocity.y >= 9) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 4;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -1) && !(this.velocity.y >= 4) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 5;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -5) && !(this.velocity.y >= -1) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 6;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -9) && !(this.velocity.y >= -5) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 7;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -13) && !(this.velocity.y >= -9) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 8;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -17) && !(this.velocity.y >= -13) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 9;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -21) && !(this.velocity.y >= -17) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 10;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
            if (!(this.velocity.y <= -25) && !(this.velocity.y >= -21) && !(this.Player.GetComponent(typeof(DieMenu)) as DieMenu).die) {
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 2;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 11;
                (gameController.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 0;
            }
        }
        // Runs after gravity, so a block hit sends zero vertical speed into Move, and with
        // jumpSpeed at 0 a held jump can no longer push up until landing.
        if (this.blokhit) {
            this.velocity.y = 0;
            this.jumpSpeed = 0;
            this.blokhit = false;
        }
        // Speeds are summed, Physics.gravity is added unscaled and the total becomes one frame's
        // displacement: right pad at rest gives (16, -9.81, 0) times 0.02, or (0.32, -0.196, 0).
        movement += velocity;
        // This constant downward term makes Move press into the floor even at rest, which keeps
        // isGrounded true while standing.
        movement += Physics.gravity;
        movement *= Time.deltaTime;
        character.Move(movement);
        GameObject gc = GameObject.FindGameObjectWithTag("GameController");
        // These checks read isGrounded after this frame's Move. Left wins when both pads are down;
        // walking uses row 1 at 30 fps over 10 cells. Walking on the ground clears the stored
        // velocity too, so walking off a ledge starts the fall from rest.
        if ((this.leftTouchPad.IsFingerDown() && this.character.isGrounded)) {
            this.velocity = Vector3.zero;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 1;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 0;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 30;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).totalCells = 10;
        }
        else if ((this.rightTouchPad.IsFingerDown() && this.character.isGrounded && !(this.forwardSpeed <= 0))) {
            // The right branch also needs forwardSpeed above 0; the left branch has no such check
            // on backwardSpeed.
            this.velocity = Vector3.zero;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 1;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 0;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 30;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).totalCells = 10;
        }
        else if (this.character.isGrounded) {
            // Idle uses row 0 at 4 fps over 12 cells; in the air none of these branches run, so
            // the row 2 frame chosen above stays.
            this.velocity = Vector3.zero;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).rowNumber = 0;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).colNumber = 0;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).fps = 4;
            (gc.GetComponent(typeof(AnimateTexture)) as AnimateTexture).totalCells = 12;
        }
    }
    /// <summary>
    /// PlayClipAtPoint plays VoiceClip once through a temporary AudioSource at the character's
    /// current position.
    /// </summary>
    public virtual void JumperSound(){
        AudioSource.PlayClipAtPoint(this.VoiceClip, this.transform.position);
    }
}
