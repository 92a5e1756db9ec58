/*
 * Drives the same touch-controlled CharacterController movement as SidescrollControl, with the
 * same fields, button sprites, jump rules and block-hit handling, but sets no animation. Each
 * Update reads the pads and the halting flags, places the paired button sprites in z, and sets
 * horizontal movement. It then updates vertical velocity and calls Move once. The airborne branch
 * only applies gravity, and after Move the only step is clearing velocity when grounded.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class SidescrollControl2 : MonoBehaviour {
    public Joystick jumpTouchPad;
    public Joystick leftTouchPad;
    public Joystick rightTouchPad;
    public Vector3 movement = Vector3.zero;
    public AudioClip VoiceClip;
    public bool jump;
    public float counter;
    public float forwardSpeed = 4;
    public float backwardSpeed = 4;
    public float jumpSpeed = 40;
    public float jumpSpeedBackup = 40;
    public float snelheid = 4;
    public float gravity = 10;
    public bool blokhit;
    private Transform thisTransform;
    public Transform Righter;
    public Transform Righter2;
    public Transform Lefter;
    public Transform spawnPoint;
    public Transform Lefter2;
    public Transform Jumper;
    public Transform Jumper2;
    /// <summary>
    /// Player must carry PauseMenu and DieMenu and Player2 LevelAdvance, since Update casts
    /// GetComponent results and reads their flags with no null check.
    /// </summary>
    public Transform Player;
    public Transform Player2;
    private CharacterController character;
    public Vector3 velocity;
    /// <summary>
    /// Becomes true only while grounded with the pad released, so a jump needs a fresh press.
    /// </summary>
    private bool canJump = true;
    public virtual void Start(){
        this.thisTransform = ((Transform)(this.GetComponent(typeof(Transform))));
        this.character = ((CharacterController)(this.GetComponent(typeof(CharacterController))));
        // A missing spawnPoint key reads as 0 here, so the scene's start position is kept.
        if (PlayerPrefs.GetInt("spawnPoint") == 1) {
            base.gameObject.transform.position = spawnPoint.transform.position;
        }
    }
    /// <summary>
    /// Stops the jump pad and this component, so Update no longer moves the character.
    /// </summary>
    public virtual void OnEndGame(){
        this.jumpTouchPad.Disable();
        base.enabled = false;
    }
    public virtual void Update() {
        // Jumper2 sits at z 300 while the pad is held or play is halted, else at -50.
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
        // Jumper comes to -50 only with the pad held and no halting flag; paused with the pad
        // released, both of the pair are at 300.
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
        // Set only here; the left branch below runs later and wins when both pads qualify.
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
            // Defaults give -16 along x; when no side pad qualifies, movement starts from last
            // frame's displacement.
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
        // Reads the grounded state left by the previous frame's Move.
        if (this.character.isGrounded) {
            this.counter = 0;
            this.jumpSpeed = this.jumpSpeedBackup;
            this.jump = false;
            Joystick jumpPad = this.jumpTouchPad;
            if (!jumpPad.IsFingerDown())
                this.canJump = true;
            // Fires on the press edge, because canJump was cleared in the air and returns only on
            // release.
            if (this.canJump && jumpPad.IsFingerDown()) {
                this.jump = true;
                this.canJump = false;
                this.JumperSound();
            }
            if (this.jump) {
                this.velocity.y = this.jumpSpeed;
            }
        }
        else {
            this.counter += Time.deltaTime;
            // Within 0.27 s of leaving the ground, a held pad resets the rise to jumpSpeed each
            // frame; a walk-off fall has jump false and gets no boost.
            if (this.jumpTouchPad.IsFingerDown() && this.counter < 0.27F && this.jump) {
                this.velocity.y = this.jumpSpeed;
            }
            // At Unity's default -9.81 with gravity 10 and a 0.02 s frame this removes about 1.96
            // per frame.
            this.velocity.y += Physics.gravity.y * this.gravity * Time.deltaTime;
            this.canJump = false;
        }
        // Zeroed jumpSpeed comes back on landing.
        if (this.blokhit) {
            // Checked after gravity, so Move sees zero vertical speed on the frame of a hit.
            this.velocity.y = 0;
            this.jumpSpeed = 0;
            this.blokhit = false;
        }
        // Side speed and vertical speed are summed, an unscaled Physics.gravity is added, and the
        // sum times deltaTime is this frame's displacement.
        movement += velocity;
        movement += Physics.gravity;
        movement *= Time.deltaTime;
        character.Move(movement);
        // Being on the ground after the move clears the landing velocity, so walking off a ledge
        // starts the fall from rest.
        if (this.character.isGrounded)
            this.velocity = Vector3.zero;
    }
    public virtual void JumperSound(){
        AudioSource.PlayClipAtPoint(this.VoiceClip, this.transform.position);
    }
}
