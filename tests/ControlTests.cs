/*
 * Puts level11, or a small hand-built scene, through scripted touches, key input and frames, then
 * checks running, jumping, landing, sprite animation, the camera, the backgrounds and the
 * platforms. Play takes commands such as hold, release, frames, enter and exit, and returns what
 * was printed while they ran. Swap replaces the player's SidescrollControl with another control
 * script that has the same references, so the same moves can be checked against each controller.
 * LandAndRunOffTheLedge is the walk-off ending that those controller tests share.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
    static Joystick Pad(string name) { return Get<Joystick>(name); }

    /// <summary>Puts script T on the player in place of SidescrollControl, with the same references, as a scene would.</summary>
    static T Swap<T>() where T : MonoBehaviour
    {
        var old = Get<SidescrollControl>("Player");
        // The old script is disabled rather than destroyed, so it stops acting but its field
        // values can still be read below.
        old.enabled = false;
        T script = Find("Player").AddComponent<T>();
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            FieldInfo same = typeof(SidescrollControl).GetField(f.Name);
            // Only fields declared on T itself that have the same name and type in
            // SidescrollControl are copied; inherited ones such as Behaviour.enabled are skipped,
            // so the new script stays enabled.
            if (same != null && same.FieldType == f.FieldType && f.DeclaringType == typeof(T)) f.SetValue(script, same.GetValue(old));
        }
        return script;
    }

    /// <summary>Drops the player near the ground's left edge with the left pad held, and runs until it walks off.</summary>
    void LandAndRunOffTheLedge()
    {
        Find("Player").transform.position = new Vector3(-10, 3, 0);
        Play("hold LeftPad", "frames 20");
        Assert.True(Get<CharacterController>("Player").isGrounded);
        // The loop is capped at 60 frames, so a player that never leaves the ground fails the next
        // assertion instead of looping forever.
        for (int i = 0; i < 60 && Get<CharacterController>("Player").isGrounded; i++) Play("frames 1");
        Assert.False(Get<CharacterController>("Player").isGrounded);
    }

    [Fact]
    public void PadsAreSizedToTheScreenAndHeldByATouchThatBeginsInside()
    {
        Load("level11");
        // Insets are fractions of a 1024 by 768 screen; for example, LeftPad is 0.155 × 1024 =
        // 158.72 wide and 0.78 × 768 = 599.04 tall.
        Assert.Equal(new Rect(0, 0, 0.155f * 1024, 0.78f * 768), Get<GUITexture>("LeftPad").pixelInset);
        Assert.Equal(new Rect(0.17f * 1024, 0, 0.155f * 1024, 0.78f * 768), Get<GUITexture>("RightPad").pixelInset);
        Assert.Equal(new Rect(0.37f * 1024, 0.25f * 768, 0.67f * 1024, 0.25f * 768), Get<GUITexture>("JumpPad").pixelInset);
        Assert.Equal(new Rect(0.37f * 1024, 0, 0.67f * 1024, 0.23f * 768), Get<GUITexture>("ShootPad").pixelInset);
        Play("hold RightPad", "frames 1");
        Assert.True(Pad("RightPad").IsFingerDown());
        Assert.False(Pad("LeftPad").IsFingerDown());
        Play("release RightPad");
        Assert.False(Pad("RightPad").IsFingerDown());
        Play("hold JumpPad", "frames 1");
        // Disabling the pad while its touch is still held must clear it after the next frame.
        Pad("JumpPad").Disable();
        Play("frames 1");
        Assert.False(Pad("JumpPad").IsFingerDown());
    }

    [Fact]
    public void RunningAndJumping()
    {
        Load("level11");
        Play("hold RightPad", "frames 60", "release RightPad");
        // Precision 0 compares after rounding to whole units, so 60 frames to the right must end
        // near 16, and the 30 frames to the left then take about 8 back.
        Assert.Equal(16, At("Player").x, 0);
        Play("hold LeftPad", "frames 30", "release LeftPad");
        Assert.Equal(8, At("Player").x, 0);
        Play("hold JumpPad", "frames 10");
        Assert.True(At("Player").y > 3);
        Play("frames 120");
        // An exact compare works because CharacterController.Move sets a landed body's height to
        // the top of the box below plus its own half height.
        Assert.Equal(0.5f, At("Player").y);
        Assert.True(Get<CharacterController>("Player").isGrounded);
        Play("release JumpPad");
        LandAndRunOffTheLedge();
        Assert.True(Get<SidescrollControl>("Player").velocity.y > -5);
    }

    [Fact]
    public void SidescrollControl2JumpStopsRisingAndNeverPrintsHello()
    {
        Load("level11");
        Swap<SidescrollControl2>();
        Play("frames 2");
        float top = 0;
        // Output from every step is collected, so the hello check covers the whole jump, and the
        // height is sampled each frame because the peak can fall between checks.
        string printed = Play("hold JumpPad");
        for (int i = 0; i < 60; i++)
        {
            printed += Play("frames 1");
            top = System.Math.Max(top, At("Player").y);
        }
        printed += Play("release JumpPad", "frames 90");
        Assert.InRange(top, 10, 30);
        Assert.Equal(0.5f, At("Player").y);
        Assert.DoesNotContain("hello", printed);
        Find("Player").transform.position = new Vector3(0, 40, 0);
        Play("frames 20");
        Assert.True(Get<SidescrollControl2>("Player").velocity.y < -25);
    }

    [Fact]
    public void ReserveRunsWithLeftWinningAndJumps()
    {
        Load("level11");
        Swap<Reserve>();
        Play("hold RightPad", "frames 30");
        Assert.Equal(8, At("Player").x, 0);
        // With both pads held, left wins, so these 30 frames carry the player from about 8 back to
        // 0.
        Play("hold LeftPad", "frames 30", "release LeftPad", "release RightPad");
        Assert.Equal(0, At("Player").x, 0);
        Play("hold JumpPad", "frames 10");
        Assert.True(At("Player").y > 3);
        // Row 2 is the jumping row; the sprite test below shows 0 when standing and 1 when
        // running.
        Assert.Equal(2, Get<AnimateTexture>("PlayerSprite").rowNumber);
        Play("release JumpPad", "frames 90");
        LandAndRunOffTheLedge();
        Assert.True(Get<Reserve>("Player").velocity.y > -5);
    }

    [Fact]
    public void KeyboardMovesAndJumpsTheCharacterMotor()
    {
        Engine.Clear();
        var ground = new GameObject("Ground");
        // A unit box scaled to 100 × 1 × 10 has half height 0.5, so its top is at y 0.5, below the
        // body placed at y 1.
        ground.transform.localScale = new Vector3(100, 1, 10);
        ground.AddComponent<Collider>();
        var body = new GameObject("Body");
        body.transform.position = new Vector3(0, 1, 0);
        body.AddComponent<FPSInputController>();
        Input.axes["Horizontal"] = 1;
        Play("frames 30");
        Assert.True(At("Body").x > 2);
        Input.axes["Horizontal"] = 0;
        Input.buttons.Add("Jump");
        Play("frames 5");
        Input.buttons.Clear();
        Assert.True(At("Body").y > 1.2f);
        Play("frames 60");
        Assert.Equal(1, At("Body").y, 3);
    }

    [Fact]
    public void SpriteAnimatesAndFacesTheWayItRuns()
    {
        Load("level11");
        Play("frames 2");
        var sprite = Get<AnimateTexture>("PlayerSprite");
        Assert.Equal(0, sprite.rowNumber);
        Assert.Equal(4, sprite.fps);
        Play("hold LeftPad", "frames 5");
        Assert.Equal(1, sprite.rowNumber);
        Assert.Equal(30, sprite.fps);
        Assert.False(Get<TextureFlip>("PlayerSprite").right);
        Assert.True(Find("PlayerSprite").transform.localScale.x < 0);
        Play("release LeftPad", "hold RightPad", "frames 2");
        Assert.True(Get<TextureFlip>("PlayerSprite").right);
        Play("release RightPad", "frames 2", "hold JumpPad", "frames 5");
        Assert.Equal(2, sprite.rowNumber);
        Assert.Equal(new Vector2(0, 0.25f), Find("PlayerSprite").renderer.material.offsets["_MainTex"]);
    }

    [Fact]
    public void PlayerAnimateWalksWhileASidePadIsHeld()
    {
        Load("level11");
        var walker = new GameObject("Walker");
        walker.AddComponent<Renderer>();
        var row = walker.AddComponent<AnimateTexture>();
        var animate = walker.AddComponent<PlayerAnimate>();
        new Scenes().Wire(animate);
        Play("hold RightPad", "frames 2");
        Assert.Equal(1, row.rowNumber);
        Play("release RightPad", "frames 1");
        Assert.Equal(0, row.rowNumber);
    }

    [Fact]
    public void CameraFollowsUntilACameraStopAndBackgroundsScroll()
    {
        Load("level11");
        Play("hold RightPad", "frames 60", "release RightPad", "frames 120");
        float x = At("Main Camera").x;
        Assert.Equal(At("Player").x, x, 1);
        // The background moves at half the camera's offset from -16.8: a camera at x 16 puts it at
        // (-16.8 - 16) / 2 = -16.4.
        Assert.Equal((-16.8f - x) / 2, At("Background").x, 3);
        Assert.Equal(At("Player"), At("Shadow"));
        // The backdrop's x scale follows the screen's aspect: 1024 / 768 / 1.33 ≈ 1.0025.
        Assert.Equal(1024f / 768 / 1.33f, Find("Backdrop").transform.localScale.x, 3);
        // Inside CameraStop the camera holds at x while the player keeps running, and after the
        // exit it follows again.
        Play("enter CameraStop", "hold RightPad", "frames 30");
        Assert.Equal(x, At("Main Camera").x);
        Play("exit CameraStop", "frames 30");
        Assert.True(At("Main Camera").x > x);
    }

    [Fact]
    public void PlatformsMoveToAndFroAndCarryThePlayer()
    {
        Load("level11");
        float start = At("Platform").x;
        Play("enter Platform", "frames 60");
        // Sixty-one frames are counted, with the enter step as one, at 0.03 per frame, so the
        // platform should be at start + 1.83.
        Assert.Equal(start + 0.03f * 61, At("Platform").x, 2);
        Assert.Equal(At("Platform").x - 90, At("Player").x, 2);
        Play("frames 100");
        // Had the platform kept moving out, 161 frames would put it at start + 4.83, so staying
        // below start + 4 shows it has turned back.
        Assert.True(At("Platform").x < start + 4);
        Play("exit Platform");
        Assert.Null(Find("Player").transform.parent);
    }
}
