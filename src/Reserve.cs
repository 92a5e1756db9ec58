/*
 * Moves a CharacterController-driven character from three on-screen touch pads: the left and right
 * pads set horizontal speed, and the jump pad starts a jump whose height grows while the pad stays
 * held. Each Update builds a horizontal direction, then changes the vertical velocity according to
 * whether the controller is grounded, and moves the controller once. The sprite frame is set on
 * the AnimateTexture component of the object tagged "GameController". In the air, the frame is a
 * column of row 2 picked from the vertical speed. On the ground, row 1 is used while walking and
 * row 0 while idle.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class Reserve : MonoBehaviour
{
    public Joystick leftTouchPad;
    public Joystick rightTouchPad;
    public Joystick jumpTouchPad;
    /// <summary>
    /// True only for a jump started from the ground. It is cleared on every grounded frame, so a
    /// held jump pad can extend only that jump.
    /// </summary>
    public bool jump;
    /// <summary>
    /// Counts Updates since leaving the ground and is reset to zero while grounded. Because it
    /// counts frames rather than seconds, the jump-extension window gets shorter as the frame rate
    /// rises.
    /// </summary>
    public int counter;
    public float forwardSpeed;
    public float backwardSpeed;
    public float jumpSpeed;
    /// <summary>
    /// Copied back into jumpSpeed on every grounded frame. This undoes the zeroing that blokhit
    /// applies in the air.
    /// </summary>
    public float jumpSpeedBackup;
    public float snelheid;
    public float gravity;
    /// <summary>
    /// When true, the next Update stops upward motion and disables jump extension until landing,
    /// then clears the flag itself.
    /// </summary>
    public bool blokhit;

    private Transform thisTransform;
    private CharacterController character;
    /// <summary>
    /// Vertical motion that persists across frames. It is added to the per-frame direction before
    /// moving.
    /// </summary>
    public Vector3 velocity;
    /// <summary>
    /// Stops a held jump pad from jumping again after landing; the pad must be seen released on a
    /// grounded frame first.
    /// </summary>
    private bool canJump;

    /// <summary>
    /// Sets default tuning values; values serialized on the component in the scene replace them
    /// when it loads.
    /// </summary>
    public Reserve()
    {
        forwardSpeed = 4;
        backwardSpeed = 4;
        jumpSpeed = 40;
        jumpSpeedBackup = 40;
        snelheid = 4;
        gravity = 10;
        canJump = true;
    }

    public virtual void Start()
    {
        // Caches components once; RequireComponent makes sure a CharacterController exists on this
        // object.
        thisTransform = (Transform)GetComponent(typeof(Transform));
        character = (CharacterController)GetComponent(typeof(CharacterController));
    }

    public virtual void OnEndGame()
    {
        // Disabling the component stops Update, so no further movement or animation changes
        // happen.
        jumpTouchPad.Disable();
        enabled = false;
    }

    public virtual void Update()
    {
        var dir = Vector3.zero;

        // With the defaults, moving right gives 4 * 4 = 16 units per second before deltaTime
        // scaling.
        if (rightTouchPad.IsFingerDown()) dir = Vector3.right * forwardSpeed * snelheid;
        // Checked after the right pad, so when both pads are held the leftward speed of -16
        // overrides the rightward one.
        if (leftTouchPad.IsFingerDown()) dir = Vector3.right * backwardSpeed * -snelheid;
        if (character.isGrounded)
        {
            // Apply jumping logic
            counter = 0;
            // Restores a jumpSpeed that blokhit may have set to zero during the previous airtime.
            jumpSpeed = jumpSpeedBackup;
            jump = false;
            var jumpTP = jumpTouchPad;
            // The pad is read as released here before the same-frame press check below, so a new
            // jump needs a release followed by a fresh press.
            if (!jumpTP.IsFingerDown()) canJump = true;
            if (canJump && jumpTP.IsFingerDown())
            {
                // Jump!
                jump = true;
                canJump = false;
            }

            // A new jump sets the vertical speed to jumpSpeed, which is 40 by default.
            if (jump) velocity.y = jumpSpeed;
        }
        else
        {
            counter++;
            // While the pad stays held during airborne Updates 1 through 9, vertical speed is
            // reset to jumpSpeed each frame, so releasing sooner gives a lower jump.
            if (jumpTouchPad.IsFingerDown() && counter < 10 && jump) velocity.y = jumpSpeed;
            // Scales project gravity by the gravity field. With gravity 10, each second of airtime
            // removes ten times the magnitude of Physics.gravity.y from velocity.y.
            velocity.y = velocity.y + Physics.gravity.y * gravity * Time.deltaTime;
            canJump = false;
            var gameController = GameObject.FindGameObjectWithTag("GameController");
            // The following bands map vertical speed to a still frame in row 2 with fps 0. Speeds
            // above 26 give column 0, and each lower band moves one column right.
            if (!(velocity.y <= 26))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 0;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= 21) && !(velocity.y >= 26))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 1;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= 16) && !(velocity.y >= 21))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= 9) && !(velocity.y >= 16))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 3;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= 4) && !(velocity.y >= 9))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 4;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            // Speeds between -1 and 4, near the top of the arc, select column 5.
            if (!(velocity.y <= -1) && !(velocity.y >= 4))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 5;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= -5) && !(velocity.y >= -1))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 6;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= -9) && !(velocity.y >= -5))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 7;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= -13) && !(velocity.y >= -9))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 8;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= -17) && !(velocity.y >= -13))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 9;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            if (!(velocity.y <= -21) && !(velocity.y >= -17))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 10;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }

            // This is the last band, -25 to -21, which selects column 11. Faster falls match no
            // band and keep whichever frame was set before.
            if (!(velocity.y <= -25) && !(velocity.y >= -21))
            {
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).rowNumber = 2;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).colNumber = 11;
                ((AnimateTexture)gameController.GetComponent(typeof(AnimateTexture))).fps = 0;
            }
        }

        if (blokhit)
        {
            velocity.y = 0;
            jumpSpeed = 0;
            blokhit = false;
        }

        // Move the controller
        dir += velocity;
        // A constant pull of one Physics.gravity is added every frame on top of velocity. This
        // keeps the controller pressed down, so isGrounded stays true while walking.
        dir += Physics.gravity;
        dir *= Time.deltaTime;
        // Move resolves collisions and updates isGrounded, which the checks below then read for
        // this frame's animation.
        character.Move(dir);

        var gameController1 = GameObject.FindGameObjectWithTag("GameController");

        // On the ground every branch clears velocity, so walking off a ledge starts the fall from
        // rest.
        if (leftTouchPad.IsFingerDown() && character.isGrounded)
        {
            velocity = Vector3.zero;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).rowNumber = 1;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).fps = 30;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).totalCells = 10;
        }
        else if (rightTouchPad.IsFingerDown() && character.isGrounded)
        {
            velocity = Vector3.zero;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).rowNumber = 1;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).fps = 30;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).totalCells = 10;
        }
        else if (character.isGrounded)
        {
            // When idle on the ground, the animation resets to column 0 of row 0 at 4 fps over 12
            // cells.
            velocity = Vector3.zero;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).rowNumber = 0;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).colNumber = 0;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).fps = 4;
            ((AnimateTexture)gameController1.GetComponent(typeof(AnimateTexture))).totalCells = 12;
        }
    }
}
