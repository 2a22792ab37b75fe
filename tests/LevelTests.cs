/*
 * Plays through level scenes with the static Play helpers and checks the level rules: HUD text,
 * coin counting, winning, dying, movement blocks, pausing, retry and quit, moving on to the next
 * level, and stored records. Boot and Run feed text commands in order, and the tests read the
 * static counters DeathCounter.totalDeaths, BlockHandler.totalCoins and BlockHandler.isDead
 * alongside PlayerPrefs, UI text and the Output log. Scene numbers run one ahead of level numbers:
 * scene 3 saves under Level2 keys and scene 20 is level nineteen. Several tests set those statics
 * or PlayerPrefs directly between commands to reach a state quickly.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Both properties look the component up again on every access, so they reach the instance in
    /// whichever scene is loaded at that moment.
    /// </summary>
    static FirstPersonController Controller => The<FirstPersonController>();
    static BlockHandler Handler => The<BlockHandler>();

    /// <summary>
    /// At 2.7 s the timer reads 00:02, so partial seconds are dropped rather than rounded up. Music
    /// muted before the wait is unmuted, and the fade canvas ends fully clear. The coin total's
    /// denominator follows each loaded scene: 1, 3, 12 and 10.
    /// </summary>
    [Fact]
    public void L1_HudShowsTimerDeathsAndTheLevelsCoinTotal()
    {
        Boot("load 2");
        Object("backgroundMusic").GetComponent<AudioSource>().mute = true;
        Run("wait 2.7");
        Assert.Equal("00:02", Text("mainUI_timer"));
        Assert.Equal("Total deaths: 0", Text("mainUI_totalDeaths"));
        Assert.Equal("0/1", Text("mainUI_totalCoins"));
        Assert.False(Object("backgroundMusic").GetComponent<AudioSource>().mute);
        Assert.Equal(0f, Object("FadeController").GetComponent<CanvasGroup>().alpha);
        Run("load 1", "wait 0.1");
        Assert.Equal("0/3", Text("mainUI_totalCoins"));
        Run("load 21", "wait 0.1");
        Assert.Equal("0/12", Text("mainUI_totalCoins"));
        Run("load 31", "wait 0.1");
        Assert.Equal("0/10", Text("mainUI_totalCoins"));
    }

    /// <summary>
    /// One pickup raises the static coin count to 1, removes that coin from tag lookups so 11
    /// remain, and updates the HUD to 1/2.
    /// </summary>
    [Fact]
    public void L2_ACoinCountsOnceAndLeavesTheScene()
    {
        Boot("load 3", "enter Coin");
        Assert.Equal(1, BlockHandler.totalCoins);
        Assert.Equal(11, GameObject.FindGameObjectsWithTag("Coin").Length);
        Assert.Contains("[sound] coinPickup", Output);
        Assert.Equal("1/2", Text("mainUI_totalCoins"));
    }

    /// <summary>
    /// One coin short, the win block plays the error sound and shows the missing-coins panel, and
    /// leaving the block hides it. With both coins the win screen reports ZERO! deaths and a 1 s
    /// time, and writes the Level2 records. A slower run with 2 deaths keeps the old bests and
    /// stores only the current death count.
    /// </summary>
    [Fact]
    public void L3_WinNeedsEveryCoinAndSavesRecordsOnlyWhenBetter()
    {
        Boot("load 3", "wait 1", "enter Coin", "enter WinBlock");
        Assert.Contains("[sound] errorSound", Output);
        Assert.True(Object("mainUI_missingCoins").activeSelf);
        Assert.False(Object("winUI").activeSelf);
        Run("exit WinBlock");
        Assert.False(Object("mainUI_missingCoins").activeSelf);

        Run("enter Coin", "enter WinBlock", "wait 1");
        Assert.Equal(1f, Object("winUI").GetComponent<CanvasGroup>().alpha);
        Assert.Equal("Total deaths: ZERO!", Text("winUI_totalDeaths"));
        Assert.True(Object("winUI_Award").activeSelf);
        Assert.Equal("Your time: 00:01", Text("winUI_time"));
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel2"));
        Assert.Equal("00:01", PlayerPrefs.GetString("Level2BestTime"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2BestDeath"));

        DeathCounter.totalDeaths = 2;
        Run("load 3", "wait 3", "enter Coin", "enter Coin", "enter WinBlock");
        Assert.Equal("Total deaths: 2", Text("winUI_totalDeaths"));
        Assert.Equal("00:01", PlayerPrefs.GetString("Level2BestTime"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level2BestDeath"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level2CurrentDeath"));

        // Setting the stored best to 1 min 0 s makes a 2 s run better. The record is then compared
        // through the minute and second floats rather than the saved string, and both the string
        // and the minutes are rewritten.
        PlayerPrefs.SetFloat("Level2BestMinutes", 1);
        PlayerPrefs.SetFloat("Level2BestSeconds", 0);
        Run("load 3", "wait 2", "enter Coin", "enter Coin", "enter WinBlock");
        Assert.Equal("00:02", PlayerPrefs.GetString("Level2BestTime"));
        Assert.Equal(0f, PlayerPrefs.GetFloat("Level2BestMinutes"));
    }

    /// <summary>
    /// Scene 20 needs five coins. The second touch of the win block logs the quoted message, and
    /// the perfect-win sound stays at one line.
    /// </summary>
    [Fact]
    public void L3_FromLevelNineteenASecondWinTouchIsIgnored()
    {
        Boot("load 20", "enter Coin", "enter Coin", "enter Coin", "enter Coin", "enter Coin", "enter WinBlock", "enter WinBlock");
        Assert.Contains("Trying to win when you already won", Output);
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[sound] perfectWin"));
    }

    /// <summary>
    /// A single touch counts one death, shows the lose screen, disables the controller, frees the
    /// cursor, mutes the music and leaves the death block visible. Touching ScreamBarrier and the
    /// death block again while dead does not count a second death.
    /// </summary>
    [Fact]
    public void L4_DeathBlockEndsTheRun()
    {
        Boot("load 3", "enter DeathBlock", "wait 1");
        Assert.Equal(1, DeathCounter.totalDeaths);
        Assert.True(BlockHandler.isDead);
        Assert.Equal(1f, Object("loseUI").GetComponent<CanvasGroup>().alpha);
        Assert.False(Controller.enabled);
        Assert.True(Cursor.visible);
        Assert.True(Object("backgroundMusic").GetComponent<AudioSource>().mute);
        Assert.True(Object("DeathBlock").GetComponent<MeshRenderer>().enabled);
        Assert.Equal("Total deaths: 1", Text("deathUI_totalDeaths"));

        Run("enter ScreamBarrier", "enter DeathBlock");
        Assert.Equal(1, DeathCounter.totalDeaths);
    }

    /// <summary>
    /// Leaving the caution block after 2 s logs the escape message, clears the caution text and
    /// leaves the player alive. Staying 3.1 s kills the player with the caution cause. In the
    /// tutorial scene the same wait only moves the player to respawnPoint, and the tutorial death
    /// barrier moves it to respawnPointFall.
    /// </summary>
    [Fact]
    public void L4_CautionKillsAfterThreeSecondsUnlessLeftOrInTheTutorial()
    {
        Boot("load 3", "enter CautionBlock", "wait 2", "exit CautionBlock", "wait 1.1");
        Assert.Contains("You made it out of the caution block in time.", Output);
        Assert.Equal("", Text("mainUI_cautionBlock"));
        Assert.False(BlockHandler.isDead);

        Run("enter CautionBlock", "wait 3.1");
        Assert.True(BlockHandler.isDead);
        Assert.Equal(1, DeathCounter.totalDeaths);
        Assert.StartsWith("Yellow means caution!", Text("deathUI_causeOfDeath"));

        Run("load 1", "enter CautionBlock", "wait 3.1");
        Assert.False(BlockHandler.isDead);
        Assert.Equal(Object("respawnPoint").transform.position, Object("Player").transform.position);
        Run("enter DeathBarrierTutorial");
        Assert.Equal(Object("respawnPointFall").transform.position, Object("Player").transform.position);
    }

    /// <summary>
    /// The jump block sets jump speed 14 while the player is on it and 7 after leaving. Top and
    /// down blocks place the player at y 10 and y −10. Slug block slowness still holds 2.9 s after
    /// leaving, and by 3.1 s the run speed is 4. On the elevator the player becomes its child and
    /// keeps the same vertical offset to 3 decimals while it moves.
    /// </summary>
    [Fact]
    public void L5_MovementBlocksChangeJumpSpeedPositionAndParent()
    {
        Boot("load 3", "enter JumpBlock");
        Assert.Equal(14f, Controller.m_JumpSpeed);
        Run("exit JumpBlock");
        Assert.Equal(7f, Controller.m_JumpSpeed);

        Run("enter TopBlock");
        Assert.Equal(new Vector3(0, 10, 0), Object("Player").transform.position);
        Run("enter DownBlock");
        Assert.Equal(new Vector3(0, -10, 0), Object("Player").transform.position);

        Run("enter SlugBlock", "exit SlugBlock", "wait 2.9");
        Assert.Equal(1f, Controller.m_WalkSpeed);
        Run("wait 0.2");
        Assert.Equal(4f, Controller.m_RunSpeed);

        Run("enter Elevator");
        Transform elevator = Object("Elevator").transform, player = Object("Player").transform;
        float start = elevator.position.y;
        Vector3 offset = player.position - elevator.position;
        Run("wait 0.5");
        Assert.Equal(elevator, player.parent);
        Assert.NotEqual(start, elevator.position.y);
        Assert.Equal(offset.y, (player.position - elevator.position).y, 3);
        Run("exit Elevator");
        Assert.Null(Object("Player").transform.parent);
    }

    /// <summary>
    /// Trigger9 sets the tutorial text, plays the animationUI Tutorial clip and the ding sound.
    /// </summary>
    [Fact]
    public void L6_TutorialTriggersShowTheirText()
    {
        Boot("load 1", "enter Trigger9");
        Assert.StartsWith("NEVER touch red!", Text("tutorialText"));
        Assert.Contains("[animation] animationUI Tutorial", Output);
        Assert.Contains("[sound] tutorialDing", Output);
    }

    /// <summary>
    /// Touching the block turns its collider off at once while it stays visible. At 1.1 s it is
    /// hidden and the shatter sound plays. By 6.1 s both collider and renderer are back. The
    /// trailing newline pins the step sound's volume to exactly 0.1, and the carriage returns are
    /// removed first so the match works with either line ending.
    /// </summary>
    [Fact]
    public void L7_BreakBlockVanishesAfterOneSecondAndReturnsAfterSix()
    {
        Boot("load 5", "enter BreakBlock");
        GameObject block = Object("BreakBlock");
        Assert.False(block.GetComponent<BoxCollider>().enabled);
        Assert.True(block.GetComponent<MeshRenderer>().enabled);
        Run("wait 1.1");
        Assert.False(block.GetComponent<MeshRenderer>().enabled);
        Assert.Contains("[sound] shatter", Output);
        Run("wait 5");
        Assert.True(block.GetComponent<MeshRenderer>().enabled && block.GetComponent<BoxCollider>().enabled);
        Assert.Contains("[sound] step 0.1\n", Output.Replace("\r", ""));
        Assert.Contains("[sound] breakBoxReturn", Output);
    }

    /// <summary>
    /// Entering and then leaving the block must log both the fade-in and fade-out clip for each of
    /// FadeCube1, FadeCube2 and FadeCube3.
    /// </summary>
    [Fact]
    public void L8_FadeBlockFadesItsWholeHive()
    {
        Boot("load 22", "enter FadeBlock");
        Run("exit FadeBlock");
        foreach (string clip in new[] { "CubeFadeIn", "CubeFadeOut" })
            Assert.All(new[] { 1, 2, 3 }, n => Assert.Contains("[animation] FadeCube" + n + " " + clip, Output));
    }

    /// <summary>
    /// The first touch turns gravity off, with multiplier 0 and the GravityCubeOut clip, and the
    /// player rises above y 5 within a second. A second touch turns it back on with multiplier 2,
    /// and after 3 s the player is back at y 0.
    /// </summary>
    [Fact]
    public void L9_GravityBlockFloatsThePlayerAndBringsItDown()
    {
        Boot("load 25", "enter GravityBlock", "wait 1");
        Assert.True(Handler.gravityActivated);
        Assert.Contains("[animation] GravityBlock2 GravityCubeOut", Output);
        Assert.Equal(0f, Controller.m_GravityMultiplier);
        float height = Object("Player").transform.position.y;
        Assert.True(height > 5);
        Run("enter GravityBlock", "wait 0.1");
        Assert.False(Handler.gravityActivated);
        Assert.Equal(2f, Controller.m_GravityMultiplier);
        Run("wait 3");
        Assert.Equal(0f, Object("Player").transform.position.y);
    }

    /// <summary>
    /// Pausing sets time scale 0, so two further seconds leave the timer at 00:01. The options and
    /// back buttons move between menus, and resume restores scale 1. Two presses of joystick button
    /// 7 pause and unpause. Once dead, Escape logs the refusal and time keeps running.
    /// </summary>
    [Fact]
    public void L10_PauseFreezesTimeAndIsRefusedOnTheLossScreen()
    {
        Boot("load 3", "wait 1", "press Escape", "wait 2");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Object("pauseUI").activeSelf);
        Assert.Equal("00:01", Text("mainUI_timer"));
        Run("click MusicController.optionsButton");
        Assert.True(Object("optionsMenu").activeSelf);
        Run("click MusicController.backButton", "click MusicController.resumeButton");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Object("pauseUI").activeSelf);
        Run("press joystick button 7", "press joystick button 7");
        Assert.Equal(1f, Time.timeScale);

        Run("enter DeathBlock", "press Escape");
        Assert.Contains("Cannot pause here.", Output);
        Assert.Equal(1f, Time.timeScale);
    }

    /// <summary>
    /// Quitting from the pause menu after a death and retry reaches scene 0 with time scale 1 and
    /// deaths reset. The menu then still responds: picking level two and playing loads scene 3
    /// within 4.1 s.
    /// </summary>
    [Fact]
    public void L10_QuitFromThePauseMenuLeavesTheMenuRunning()
    {
        Boot("load 3", "enter DeathBlock", "press R", "press Escape", "click MusicController.quitButton");
        Assert.Equal(0, Engine.ActiveScene);
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, DeathCounter.totalDeaths);
        Run("click MainMenuController.SelectLevelTwo", "click MainMenuController.PlaySelectedLevel", "wait 4.1");
        Assert.Equal(3, Engine.ActiveScene);
    }

    /// <summary>
    /// The preferences are changed after the scene has loaded and still reach the music, player and
    /// effects sources and the controller's sensitivity within 0.5 s. One jump logs exactly one
    /// jump sound line at volume 0.2.
    /// </summary>
    [Fact]
    public void L11_SettingsApplyEveryFrameAndAJumpSoundsOnce()
    {
        Boot("load 3");
        PlayerPrefs.SetFloat("MusicVolume", 0.4f);
        PlayerPrefs.SetFloat("EffectVolume", 0.2f);
        PlayerPrefs.SetFloat("Sensitivity", 0.7f);
        Run("press Jump", "wait 0.5");
        Assert.Equal(0.4f, Object("backgroundMusic").GetComponent<AudioSource>().volume);
        Assert.Equal(0.2f, Object("Player").GetComponent<AudioSource>().volume);
        Assert.Equal(0.2f, Object("effectsMusic").GetComponent<AudioSource>().volume);
        Assert.Equal(0.7f, Controller.xSensitivity);
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[sound] jumpNoise 0.2"));
    }

    /// <summary>
    /// Splitting on a scene marker and subtracting one counts its loads. Scene 4 is loaded twice
    /// after one R retry and three times after the retry button. The tutorial reloads on R. Q after
    /// a death returns to the menu and zeroes both static counters.
    /// </summary>
    [Fact]
    public void L12_AfterADeathRetryReloadsAndQuitResetsTheCounts()
    {
        Boot("load 4", "enter Coin", "enter DeathBlock", "press R");
        Assert.Equal(2, Output.Split("[scene] 4").Length - 1);
        Assert.Equal(1, DeathCounter.totalDeaths);
        Run("enter Coin", "enter DeathBlock", "click ButtonController.RetryButton");
        Assert.Equal(3, Output.Split("[scene] 4").Length - 1);
        Run("load 1", "enter DeathBlock", "press R", "wait 0.05");
        Assert.Equal(2, Output.Split("[scene] 1").Length - 1);
        Run("enter Coin", "enter DeathBlock", "press Q");
        Assert.Equal(0, Engine.ActiveScene);
        Assert.Equal(0, DeathCounter.totalDeaths);
        Assert.Equal(0, BlockHandler.totalCoins);
    }

    /// <summary>
    /// The second NextLevel click logs the already-running message. The win screen has faded to 0
    /// by 3.3 s while the scene is still 2. Scene 3 is loaded by 3.6 s with the death count back at
    /// 0.
    /// </summary>
    [Fact]
    public void L13_NextLevelFadesThenLoadsTheNextScene()
    {
        Boot("load 2", "enter Coin", "enter WinBlock", "click ButtonController.NextLevel", "click ButtonController.NextLevel", "wait 3.3");
        Assert.Contains("Event already occuring.", Output);
        Assert.Equal(2, Engine.ActiveScene);
        Assert.Equal(0f, Object("winUI").GetComponent<CanvasGroup>().alpha);
        Run("wait 0.3");
        Assert.Equal(3, Engine.ActiveScene);
        Assert.Equal(0, DeathCounter.totalDeaths);
    }

    /// <summary>
    /// Finishing scene 21 with its 12 coins returns to the menu with congratsUI shown. Finishing
    /// scene 31 with its 10 coins shows congratsUIexpansion. Finishing the tutorial also returns to
    /// scene 0.
    /// </summary>
    [Fact]
    public void L13_TheLastLevelsOfEachSetReturnToTheMenuWithTheirVictoryFlag()
    {
        Boot("load 21");
        for (int i = 0; i < 12; i++) Run("enter Coin");
        Run("enter WinBlock", "click ButtonController.NextLevel", "wait 3.6");
        Assert.Equal(0, Engine.ActiveScene);
        Assert.True(Object("congratsUI").activeSelf);

        Run("load 31");
        for (int i = 0; i < 10; i++) Run("enter Coin");
        Run("enter WinBlock", "click ButtonController.NextLevel", "wait 3.6");
        Assert.True(Object("congratsUIexpansion").activeSelf);
        Run("load 1", "enter Coin", "enter Coin", "enter Coin", "enter WinBlock", "click ButtonController.NextLevel", "wait 3.6");
        Assert.Equal(0, Engine.ActiveScene);
    }

    /// <summary>
    /// Clearing the tutorial twice still logs achievement_00 once. Setting the death total to 200
    /// triggers achievement_06 on the next check. Zero best deaths for levels 1 to 20 together with
    /// SavedLevel20 trigger achievement_05 and achievement_08.
    /// </summary>
    [Fact]
    public void L14_AchievementsAreStoredOnce()
    {
        Boot("load 1", "enter Coin", "enter Coin", "enter Coin", "enter WinBlock", "wait 0.1", "load 1", "wait 0.1");
        Assert.Single(Output.Split('\n'), l => l.StartsWith("[steam] achievement_00"));
        DeathCounter.totalDeaths = 200;
        Run("wait 0.1");
        Assert.Contains("[steam] achievement_06", Output);
        for (int n = 1; n <= 20; n++) PlayerPrefs.SetInt("Level" + n + "BestDeath", 0);
        PlayerPrefs.SetInt("SavedLevel20", 1);
        Run("wait 0.1");
        Assert.Contains("[steam] achievement_05", Output);
        Assert.Contains("[steam] achievement_08", Output);
    }
}
