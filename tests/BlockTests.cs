/*
 * Drives scripted play sessions through the static Play helpers and checks how the moving,
 * carrying, swapping and mirror blocks and two demo scenes behave. Boot takes the opening commands
 * and Run appends more, so each assertion sees the state left by every earlier command in the same
 * test. Commands such as load, wait, enter, press and hold move the game forward. Results are read
 * back through Object by name, The<T> for a component and the Output log. Log lines tagged [sound]
 * or [animation] record side effects, and Assert.Single over the split log proves an effect fired
 * exactly once.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Play;

public class BlockTests
{
    /// <summary>
    /// Assert.Equal with a precision argument rounds both values to that many decimals, so after
    /// 0.9 s the block's forward vector only has to round to (1, ?, 0) to one decimal.
    /// </summary>
    [Fact]
    public void B1_BlockRotateTurnsSpeedDegreesASecond()
    {
        Boot("load 2", "wait 0.9");
        Vector3 forward = Object("BlockRotate").transform.forward;
        Assert.Equal(1f, forward.x, 1);
        Assert.Equal(0f, forward.z, 1);
    }

    /// <summary>
    /// With precision 0 the positions are compared as whole numbers. The two movers travel 5 units
    /// in opposite directions during the first second and are back at their start after the second,
    /// which shows they reverse after 1 s. BlockUpDown's height is read 2.5 s after the load.
    /// </summary>
    [Fact]
    public void B1_MoversTurnBackEveryTimeSeconds()
    {
        Boot("load 2");
        Transform leftRight = Object("BlockLeftRight").transform, rightLeft = Object("BlockRightLeft").transform;
        float start = leftRight.position.x, mirrored = rightLeft.position.x;
        Run("wait 1");
        Assert.Equal(start - 5, leftRight.position.x, 0);
        Assert.Equal(mirrored + 5, rightLeft.position.x, 0);
        Run("wait 1");
        Assert.Equal(start, leftRight.position.x, 0);
        Assert.Equal(mirrored, rightLeft.position.x, 0);
        Run("wait 0.5");
        Assert.Equal(2.5f, Object("BlockUpDown").transform.position.y, 0);
    }

    /// <summary>
    /// Scene 20 holds level nineteen. Three coins put the cube at 2.75 units a second, so 0.5 s
    /// moves it 2.75 × 0.5 = 1.375 units toward negative x.
    /// </summary>
    [Fact]
    public void B1_BigCubeOnLevelNineteenSlidesAtTwoPointSevenFiveWithThreeCoins()
    {
        Boot("load 20", "enter Coin", "enter Coin", "enter Coin");
        float start = Object("BigCube").transform.position.x;
        Run("wait 0.5");
        Assert.Equal(start - 1.375f, Object("BigCube").transform.position.x, 1);
    }

    /// <summary>
    /// The platform is entered twice, but the log must hold a single FadeCube animation line and a
    /// single shine sound, so the second entry starts nothing new.
    /// </summary>
    [Fact]
    public void B2_MovePlatformStartsOnTheFirstEntryOnly()
    {
        Boot("load 2", "enter MovePlatform", "enter MovePlatform");
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[animation] FadeCube MoveFadeCube"));
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[sound] shine"));
    }

    /// <summary>
    /// Both entries together must leave every stick inactive and play the break sound only once.
    /// </summary>
    [Fact]
    public void B3_StickBreakerHidesEveryStickOnce()
    {
        Boot("load 2", "enter StickBreaker", "enter StickBreaker");
        Assert.All(Object("StickBreaker").GetComponent<StickBreaker>().sticks, s => Assert.False(s.activeSelf));
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[sound] breakSFX"));
    }

    /// <summary>
    /// At 0.2 s the block is in its physics form. It is picked up before the 5.1 s wait so the test
    /// can show the swap also ends the carry. The jump form drops the Rigidbody, grows the collider
    /// to 2.35 high and turns off physicsLight. Standing on it sets jump speed 14, and the next
    /// swap back restores 7 and a Rigidbody.
    /// </summary>
    [Fact]
    public void B4_SwapBlockAlternatesItsTwoTypes()
    {
        Boot("load 23", "wait 0.2");
        GameObject swap = Object("SwapBlock");
        Assert.Equal("PhysicsBlock", swap.tag);
        Assert.Equal(1f, swap.GetComponent<BoxCollider>().size.x);
        Assert.NotNull(swap.GetComponent<Rigidbody>());
        Assert.True(Object("physicsLight").activeSelf);

        swap.GetComponent<PhysicsBlock>().PickUp(default);
        Run("wait 5.1");
        Assert.False(swap.GetComponent<PhysicsBlock>().isCarrying);
        Assert.Equal("JumpBlock", swap.tag);
        Assert.Equal("jump", swap.GetComponent<MeshRenderer>().material.name);
        Assert.Equal(2.35f, swap.GetComponent<BoxCollider>().size.y);
        Assert.Null(swap.GetComponent<Rigidbody>());
        Assert.False(Object("physicsLight").activeSelf);
        Run("enter SwapBlock");
        Assert.Equal(14f, The<FirstPersonController>().m_JumpSpeed);
        Run("wait 5");
        Assert.Equal("PhysicsBlock", swap.tag);
        Assert.Equal(7f, The<FirstPersonController>().m_JumpSpeed);
        Assert.NotNull(swap.GetComponent<Rigidbody>());
    }

    /// <summary>
    /// With the block in reach the prompt appears after 0.1 s. While carried it is kinematic and
    /// moves with the player, ending at z 6.5 after one second of W. The second E unparents it.
    /// Setting ControllerMode to 1 switches the prompt wording and lets Fire2Controller pick it up
    /// instead.
    /// </summary>
    [Fact]
    public void B5_ThePhysicsBlockInReachIsPickedUpAndDroppedWithE()
    {
        Boot("load 24", "wait 0.1");
        Assert.Equal("Press [E] to interact", Text("interactUI"));
        Assert.True(Object("interactUI").activeSelf);
        GameObject block = Object("PhysicsBlock");
        Run("press E");
        Assert.True(block.GetComponent<PhysicsBlock>().isCarrying);
        Assert.True(block.GetComponent<Rigidbody>().isKinematic);
        Run("hold W", "wait 1", "release W");
        Assert.Equal(6.5f, block.transform.position.z, 1);
        Run("press E");
        Assert.False(block.GetComponent<PhysicsBlock>().isCarrying);
        Assert.Null(block.transform.parent);

        PlayerPrefs.SetInt("ControllerMode", 1);
        Run("press Fire2Controller");
        Assert.Equal("Press [RIGHT BTN] to interact", Text("interactUI"));
        Assert.True(block.GetComponent<PhysicsBlock>().isCarrying);
    }

    /// <summary>
    /// Placing the block at z 6 puts it beyond reach from the player's start, so no prompt shows
    /// and E does nothing.
    /// </summary>
    [Fact]
    public void B5_NoPromptAndNoPickupOutOfReach()
    {
        Boot("load 24");
        GameObject block = Object("PhysicsBlock");
        block.transform.position = new Vector3(0, 0.8f, 6);
        Run("wait 0.1", "press E");
        Assert.False(Object("interactUI").activeSelf);
        Assert.False(block.GetComponent<PhysicsBlock>().isCarrying);
    }

    /// <summary>
    /// The block is dropped far below the level. Entering PhysicsFix with the block as the entering
    /// object moves it exactly onto the location marker.
    /// </summary>
    [Fact]
    public void B6_PhysicsFixPutsTheBlockBack()
    {
        Boot("load 24");
        Object("PhysicsBlock").transform.position = new Vector3(3, -20, 4);
        Run("enter PhysicsFix by PhysicsBlock");
        Assert.Equal(Object("location").transform.position, Object("PhysicsBlock").transform.position);
    }

    /// <summary>
    /// Mouse0 parents the block to the camera and mouse1 throws it free with physics back on.
    /// Pressing E while the block is held also releases it with forward velocity. A coin touching
    /// the camera while the block is held drops it. A throw with a coin in front also ends with the
    /// block free. The last step walks sideways and presses mouse0 again, and the log must contain
    /// no NullReferenceException.
    /// </summary>
    [Fact]
    public void B7_ThrowObjectCarriesThrowsAndDrops()
    {
        Boot("load 24", "press mouse0");
        GameObject block = Object("PhysicsBlock");
        Assert.Equal(Object("PlayerCamera").transform, block.transform.parent);
        Run("press mouse1");
        Assert.Null(block.transform.parent);
        Assert.False(block.GetComponent<Rigidbody>().isKinematic);

        Run("press mouse0", "press E", "wait 0.1");
        Assert.Null(block.transform.parent);
        Assert.True(block.GetComponent<Rigidbody>().velocity.z > 0);

        block.transform.position = new Vector3(0, 0.8f, 2.5f);
        Run("press mouse0", "enter Coin by PlayerCamera", "wait 0.1");
        Assert.Null(block.transform.parent);

        Run("press mouse0");
        Object("Coin").transform.position = new Vector3(0, 0.8f, 1.5f);
        Run("press mouse1");
        Assert.Null(block.transform.parent);
        Run("hold A", "wait 1", "release A", "press mouse0");
        Assert.DoesNotContain("NullReferenceException", Output);
    }

    /// <summary>
    /// Half a second of play yields 30 sibling renders. A mirror whose parent holds no sibling
    /// camera script logs the quoted message instead of rendering it.
    /// </summary>
    [Fact]
    public void B8_EachRenderOfTheMirrorAsksItsSiblingToRender()
    {
        Boot("load 2", "wait 0.5");
        Assert.Equal(30, The<MirrorCameraScript>().renders);

        GameObject lonely = new GameObject("LonelyMirror", typeof(MeshRenderer), typeof(MirrorReflectionScript));
        lonely.transform.parent = new GameObject("Frame").transform;
        Run("wait 0.1");
        Assert.Contains("Child script (MirrorCameraScript) should be in sibling object", Output);
    }

    /// <summary>
    /// The fade canvas sits between 0.4 and 0.6 alpha at 0.5 s. Space plus 0.6 s takes it to 0
    /// without leaving scene 32. After the second Space the scene is still 32 at 0.9 s but is scene
    /// 0 by 1.1 s, with alpha at 1.
    /// </summary>
    [Fact]
    public void D1_FadeDemoFadesInThenOutOnAKeyAndLoadsItsScene()
    {
        Boot("load 32", "wait 0.5");
        CanvasGroup fader = Object("FadeController").GetComponent<CanvasGroup>();
        Assert.InRange(fader.alpha, 0.4f, 0.6f);
        Run("press Space", "wait 0.6");
        Assert.Equal(0f, fader.alpha);
        Assert.Equal(32, Engine.ActiveScene);
        Run("press Space", "wait 0.9");
        Assert.Equal(32, Engine.ActiveScene);
        Run("wait 0.2");
        Assert.Equal(0, Engine.ActiveScene);
        Assert.Equal(1f, fader.alpha);
    }

    /// <summary>
    /// The show command prints the wheel's state to the log. After one second of UpArrow the motion
    /// amount is 0.098. Two more seconds push it to its 0.25 ceiling, with the logged velocity and
    /// angular velocity fixed, and the scene stays 33.
    /// </summary>
    [Fact]
    public void D2_WheelSpinsAndItsMotionAmountIsClamped()
    {
        Boot("load 33", "wait 1.5", "hold UpArrow", "wait 1", "show Wheel");
        Assert.Contains("_MotionAmount 0.098", Output);
        Run("wait 2", "show Wheel");
        Assert.Contains("_MotionAmount 0.25, rigidbody velocity (0, 0, 0) angular (-29.83, 0, 0)", Output);
        Assert.Equal(33, Engine.ActiveScene);
    }
}
