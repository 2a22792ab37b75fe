/*
 * Exercises the main menu through the static Play helpers: first-launch defaults, switching
 * canvases, tutorial pages, level records and unlocking, delayed level loads, options, data reset,
 * the expansion gate and the victory screens. Buttons are pressed with click Class.member
 * commands, slider and toggle values are set with set, and PlayerPrefs is often written directly
 * before a menu reload or click to stage saved progress. Results are read from canvas visibility,
 * UI text and sprites, PlayerPrefs, the active scene number and the Output log.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// The first menu load writes the volume and sensitivity defaults, the HasPlayed flag and
    /// 999999 as level thirty's best deaths, and the sliders show those values. After the music
    /// slider is saved at 0.6, reloading the menu keeps 0.6. The log must not hold the setup
    /// message directly followed by a scene line.
    /// </summary>
    [Fact]
    public void M1_FirstLaunchWritesDefaultsAndASecondLoadKeepsChangedSettings()
    {
        Boot("wait 0.1");
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("EffectVolume"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sensitivity"));
        Assert.Equal(1, PlayerPrefs.GetInt("HasPlayed"));
        Assert.Equal(999999, PlayerPrefs.GetInt("Level30BestDeath"));
        Assert.Equal(0.1f, Object("effectSlider").GetComponent<Slider>().value);
        Assert.Equal(0.5f, Object("sensSlider").GetComponent<Slider>().value);
        Assert.Equal("Select a level to play!", Text("levelInfo"));

        Run("click MainMenuController.OptionsButton", "set musicSlider 0.6", "click MusicController.changeMusicVolume", "load 0", "wait 0.1");
        Assert.Equal(0.6f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(0.6f, Object("musicSlider").GetComponent<Slider>().value);
        Assert.DoesNotContain("RUNNING FIRST TIME SETUP\n[scene]", Output);
    }

    /// <summary>
    /// Each menu button hides MainCanvas and shows its own canvas, and the back buttons restore it.
    /// In mouse mode nothing is selected in the event system. With ControllerMode 1, opening
    /// options selects the object named First, as the show command logs.
    /// </summary>
    [Fact]
    public void M2_MenuButtonsSwitchCanvasesAndControllerModeSelectsFirst()
    {
        Boot("click MainMenuController.PlayButton");
        Assert.False(Object("MainCanvas").activeSelf);
        Assert.True(Object("playCanvas").activeSelf);
        Run("click MainMenuController.BackButton", "click MainMenuController.HowToPlayButton");
        Assert.True(Object("MainCanvas").activeSelf == false && Object("HowToPlayCanvas").activeSelf);
        Run("click MainMenuController.BackButtonTutorial");
        Assert.True(Object("MainCanvas").activeSelf);
        Assert.Null(The<EventSystem>().currentSelectedGameObject);

        PlayerPrefs.SetInt("ControllerMode", 1);
        Run("click MainMenuController.OptionsButton", "show");
        Assert.True(Object("OptionsCanvas").activeSelf);
        Assert.Contains("selected: First", Output);
    }

    /// <summary>
    /// Ten Next clicks reach the tenth page. An eleventh click adds no interaction sound but still
    /// moves the counter to 11. The tutorial back button resets the counter to 1 and shows the
    /// first page again.
    /// </summary>
    [Fact]
    public void M3_NextButtonStepsTenPagesThenDoesNothingUntilBack()
    {
        Boot("click MainMenuController.HowToPlayButton");
        for (int i = 0; i < 10; i++) Run("click MainMenuController.NextButton");
        Assert.True(Object("tenth").activeSelf);
        Assert.False(Object("ninth").activeSelf || Object("actualFirst").activeSelf);
        int clicks = Output.Split("[sound] interaction").Length;
        Run("click MainMenuController.NextButton");
        Assert.Equal(clicks, Output.Split("[sound] interaction").Length);
        Assert.Equal(11, The<MainMenuController>().count);

        Run("click MainMenuController.BackButtonTutorial");
        Assert.Equal(1, The<MainMenuController>().count);
        Assert.True(Object("actualFirst").activeSelf);
        Assert.False(Object("tenth").activeSelf);
    }

    /// <summary>
    /// An unplayed level shows ??? deaths and its difficulty. Staged records with zero deaths show
    /// Zero! in yellow, the best time, the gold star and the level's image, and unlock button 2 but
    /// not button 3. Four deaths show 4 without the star. A locked level shows the locked text and
    /// sprite.
    /// </summary>
    [Fact]
    public void M4_LevelSelectShowsRecordsAndClearingALevelUnlocksTheNext()
    {
        Boot("click MainMenuController.PlayButton", "click MainMenuController.SelectLevelOne");
        Assert.Equal("???", Text("leastDeaths"));
        Assert.Equal("Beginner", Text("difficulty"));

        PlayerPrefs.SetInt("SavedLevel1", 1);
        PlayerPrefs.SetInt("Level1BestDeath", 0);
        PlayerPrefs.SetString("Level1BestTime", "00:12");
        Run("click MainMenuController.SelectLevelOne");
        Assert.Equal("Zero!", Text("leastDeaths"));
        Assert.Equal(Color.yellow, Object("leastDeaths").GetComponent<Text>().color);
        Assert.Equal("00:12", Text("myBestRunTime"));
        Assert.True(Object("GoldStar").activeSelf);
        Assert.Equal("image1", Object("levelImage").GetComponent<Image>().sprite.name);
        Assert.True(Object("button2unlocked").activeSelf);
        Assert.False(Object("button2locked").activeSelf);
        Assert.True(Object("button3locked").activeSelf);

        PlayerPrefs.SetInt("Level1BestDeath", 4);
        Run("click MainMenuController.SelectLevelOne");
        Assert.Equal("4", Text("leastDeaths"));
        Assert.False(Object("GoldStar").activeSelf);
        Run("click MainMenuController.SelectLevelThreeLocked");
        Assert.Equal("This level is locked.", Text("levelInfo"));
        Assert.Equal("locked", Object("levelImage").GetComponent<Image>().sprite.name);
    }

    /// <summary>
    /// Two seconds after play the stored music volume has dropped below 0.1 and mainUI is hidden
    /// while still on the menu. At four seconds scene 3 is loaded and the volume is back at 0.1.
    /// </summary>
    [Fact]
    public void M5_PlaySelectedLevelLoadsItAfterFourSecondsWithTheMusicVolumeBack()
    {
        Boot("click MainMenuController.PlayButton", "click MainMenuController.SelectLevelTwo", "click MainMenuController.PlaySelectedLevel", "wait 2");
        Assert.True(PlayerPrefs.GetFloat("MusicVolume") < 0.1f);
        Assert.Equal(0, Engine.ActiveScene);
        Assert.False(Object("mainUI").activeSelf);
        Run("wait 2");
        Assert.Equal(3, Engine.ActiveScene);
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("MusicVolume"));
    }

    /// <summary>
    /// With nothing selected, play only logs the click and its sound, which must end the log. A
    /// locked level plays the error sound and logs a refusal. An unplayed level one opens the
    /// tutorial question and loads nothing within 5 s. Once SavedTutorial is set, the same button
    /// loads scene 2 after 4 s.
    /// </summary>
    [Fact]
    public void M5_PlayWithNothingALockedLevelOrAnUnplayedLevelOneLoadsNothing()
    {
        Boot("click MainMenuController.PlayButton", "click MainMenuController.PlaySelectedLevel");
        Assert.EndsWith("Play clicked\n[sound] interaction 1\n", Output.Replace("\r", ""));
        Run("click MainMenuController.SelectLevelTwoLocked", "click MainMenuController.PlaySelectedLevel");
        Assert.Contains("[sound] errorSound 1\nYou cant play a locked level.", Output.Replace("\r", ""));
        Run("click MainMenuController.SelectLevelOne", "click MainMenuController.PlaySelectedLevel");
        Assert.True(Object("askTutorial").activeSelf);
        Assert.False(Object("playCanvas").activeSelf);
        Run("wait 5");
        Assert.Equal(0, Engine.ActiveScene);

        PlayerPrefs.SetInt("SavedTutorial", 1);
        Run("click MainMenuController.PlaySelectedLevel", "wait 4");
        Assert.Equal(2, Engine.ActiveScene);
    }

    /// <summary>
    /// Practice loads scene 1 between 3.9 and 4.1 s after the click. Skipping the tutorial loads
    /// scene 2 within 4.1 s.
    /// </summary>
    [Fact]
    public void M6_PracticeLoadsTheTutorialAndSkipLoadsLevelOne()
    {
        Boot("click MainMenuController.PracticeButton", "wait 3.9");
        Assert.Equal(0, Engine.ActiveScene);
        Run("wait 0.2");
        Assert.Equal(1, Engine.ActiveScene);
        Run("load 0", "click MainMenuController.SkipTutorial", "wait 4.1");
        Assert.Equal(2, Engine.ActiveScene);
    }

    /// <summary>
    /// Turning the toggle on and off stores ControllerMode as 1 and then 0. Each slider followed by
    /// its save button reaches the matching audio source or the Sensitivity preference.
    /// </summary>
    [Fact]
    public void M7_OptionsSaveControllerModeVolumesAndSensitivity()
    {
        Boot("click MainMenuController.OptionsButton", "set controllerOn on", "click MainMenuController.toggleController");
        Assert.Equal(1, PlayerPrefs.GetInt("ControllerMode"));
        Run("set controllerOn off", "click MainMenuController.toggleController");
        Assert.Equal(0, PlayerPrefs.GetInt("ControllerMode"));

        Run("set musicSlider 0.7", "click MusicController.changeMusicVolume", "set effectSlider 0.3", "click MusicController.changeEffectVolume",
            "set sensSlider 0.9", "click SensitivityController.changeSens", "wait 0.1");
        Assert.Equal(0.7f, Object("backgroundMusic").GetComponent<AudioSource>().volume);
        Assert.Equal(0.3f, Object("soundEffects").GetComponent<AudioSource>().volume);
        Assert.Equal(0.9f, PlayerPrefs.GetFloat("Sensitivity"));
    }

    /// <summary>
    /// Resetting clears saved progress and HasPlayed but keeps the 0.3 music volume and leaves
    /// effects and sensitivity at 0.1 and 0.5. The level view relocks button 3, shows ??? records,
    /// hides FlashUI, shows the reset text and plays the confirm sound. BackReset returns to
    /// MainCanvas and swaps the reset text back to the original.
    /// </summary>
    [Fact]
    public void M8_ResetDataWipesProgressButKeepsSettings()
    {
        Boot("click MainMenuController.OptionsButton", "set musicSlider 0.3", "click MusicController.changeMusicVolume");
        PlayerPrefs.SetInt("SavedLevel1", 1);
        PlayerPrefs.SetString("Level1BestTime", "00:01");
        PlayerPrefs.SetInt("Level1BestDeath", 0);
        PlayerPrefs.SetInt("SavedLevel2", 1);
        PlayerPrefs.SetInt("ControllerMode", 0);
        Run("click MainMenuController.BackButton", "click MainMenuController.PlayButton", "wait 0.1", "click MainMenuController.SelectLevelOne");
        Assert.True(Object("button3unlocked").activeSelf);
        Assert.Equal("Zero!", Text("leastDeaths"));

        Run("click MainMenuController.resetScreen");
        Assert.True(Object("ResetCanvas").activeSelf);
        Run("click MainMenuController.resetData", "wait 1");
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel2"));
        Assert.Equal(0, PlayerPrefs.GetInt("HasPlayed"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("MusicVolume"));
        Assert.Equal(0.1f, PlayerPrefs.GetFloat("EffectVolume"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sensitivity"));
        Assert.False(Object("button3unlocked").activeSelf);
        Assert.True(Object("button3locked").activeSelf);
        Assert.True(Object("resetText").activeSelf);
        Assert.False(Object("FlashUI").activeSelf);
        Assert.Equal("???", Text("myBestRunTime"));
        Assert.Equal("???", Text("leastDeaths"));
        Assert.Contains("[sound] resetDataConfirm", Output);

        Run("click MainMenuController.BackReset");
        Assert.True(Object("MainCanvas").activeSelf && Object("resetTextOriginal").activeSelf);
        Assert.False(Object("ResetCanvas").activeSelf || Object("resetText").activeSelf);
    }

    /// <summary>
    /// Without the expansion id in the owned list, viewing logs NO DLC and shows only the
    /// explanation canvas. Once the id is owned and SavedLevel30 is set, the expansion canvas opens
    /// with its congrats panel. ViewRegular switches back, and ViewSteamPage logs the store
    /// address.
    /// </summary>
    [Fact]
    public void M9_ExpansionNeedsTheOwnedExpansion()
    {
        Boot("click MainMenuController.PlayButton", "click MainMenuController.ViewExpansion");
        Assert.Contains("NO DLC", Output);
        Assert.True(Object("expansionExplanationCanvas").activeSelf);
        Assert.False(Object("expansionCanvas").activeSelf);
        Run("click MainMenuController.BackExpansion");
        Assert.True(Object("playCanvas").activeSelf);

        SteamApps.owned.Add(1222780);
        PlayerPrefs.SetInt("SavedLevel30", 1);
        Run("click MainMenuController.ViewExpansion");
        Assert.True(Object("expansionCanvas").activeSelf && Object("congratsExpansion").activeSelf);
        Assert.False(Object("regularCanvas").activeSelf);
        Run("click MainMenuController.ViewRegular", "click MainMenuController.ViewSteamPage");
        Assert.True(Object("regularCanvas").activeSelf);
        Assert.False(Object("congratsExpansion").activeSelf);
        Assert.Contains("[url] https://store.steampowered.com/app/1222780/", Output);
    }

    /// <summary>
    /// JustWon shows the congrats screen in place of MainCanvas, sets Choir and clears JustWon so
    /// it shows only once. After ReturnToMenu the log holds three scene 0 lines and two looping
    /// win-music lines, each Split length being one more than the count. JustWonDLC shows the
    /// expansion screen instead.
    /// </summary>
    [Fact]
    public void M10_VictoryScreensShowOnceAndReturnToMenuReloads()
    {
        Boot();
        PlayerPrefs.SetInt("JustWon", 1);
        Run("load 0", "wait 0.1");
        Assert.True(Object("congratsUI").activeSelf);
        Assert.False(Object("MainCanvas").activeSelf);
        Assert.StartsWith("That's quite impressive!", Text("congratsText"));
        Assert.Equal(1, PlayerPrefs.GetInt("Choir"));
        Assert.Equal(0, PlayerPrefs.GetInt("JustWon"));

        Run("click MainMenuController.ReturnToMenu", "wait 1.5");
        Assert.False(Object("congratsUI").activeSelf);
        Run("wait 2");
        Assert.False(Object("congratsUI").activeSelf);
        Assert.Equal(4, Output.Split("[scene] 0").Length);
        Assert.Equal(3, Output.Split("[sound] winningBGMusic 1 loop").Length);

        PlayerPrefs.SetInt("JustWonDLC", 1);
        Run("load 0", "wait 0.1");
        Assert.True(Object("congratsUIexpansion").activeSelf);
        Assert.StartsWith("Stay tuned", Text("congratsTextExpansion"));
    }

    /// <summary>
    /// When all 30 levels are saved with zero best deaths, both victory screens open with the
    /// legend wording, and the congrats object is shown.
    /// </summary>
    [Fact]
    public void M10_ZeroDeathBestsShowTheLegendText()
    {
        Boot();
        for (int n = 1; n <= 30; n++)
        {
            PlayerPrefs.SetInt("SavedLevel" + n, 1);
            PlayerPrefs.SetInt("Level" + n + "BestDeath", 0);
        }
        PlayerPrefs.SetInt("JustWon", 1);
        Run("load 0", "wait 0.1");
        Assert.StartsWith("And you've completed each level", Text("congratsText"));
        Assert.True(Object("congrats").activeSelf);
        PlayerPrefs.SetInt("JustWonDLC", 1);
        Run("load 0", "wait 0.1");
        Assert.StartsWith("And you've completed each level", Text("congratsTextExpansion"));
    }

    /// <summary>
    /// The quit button both logs [quit] and sets the engine's quit flag.
    /// </summary>
    [Fact]
    public void M11_QuitButtonQuits()
    {
        Boot("click MainMenuController.QuitButton");
        Assert.Contains("[quit]", Output);
        Assert.True(Engine.QuitRequested);
    }
}
