/// <summary>
/// Runs the main menu scene. It deactivates itself unless SteamManager reports Steam initialised,
/// seeds PlayerPrefs defaults and 999999 best-death sentinels in Start, and re-reads the
/// SavedLevelN flags in Update every frame to switch locked and unlocked button pairs. A
/// SelectLevel method writes an exact title into selectedLevel and fills the stats panel.
/// PlaySelectedLevel matches that title and starts the LoadLevelN coroutine by name. That coroutine
/// sets loadingLevel so Update lowers MusicVolume, waits 4 seconds, restores the volume and loads
/// build index N+1. State is shared with resetData and with other scenes only through PlayerPrefs
/// keys.
/// </summary>
public class MainMenuController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Awake runs before Start and before the first Update, so this gate decides whether any of the
    /// menu logic runs at all. ViewExpansion's Steamworks call later relies on this gate having
    /// passed.
    /// </summary>
    private void Awake()
    {
        // Check if Steam is setup
        if (!SteamManager.Initialized)
        {
            // An inactive GameObject gets no Start or Update calls, so in this case no save
            // defaults are seeded and no level buttons are unlocked by this component.
            gameObject.SetActive(false);
            return;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // The toggle is only ever switched on here, never off. If it already shows on, or
        // ControllerMode is anything but 1, it keeps the state set in the scene. Setting isOn
        // raises the toggle's onValueChanged event, so any handler wired to that event runs as
        // well.
        if (controllerOn.isOn == false)
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never written, so on a fresh save
            // ControllerMode reads as 0 and the toggle is left alone.
            if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1)
            { controllerOn.isOn = true; }
        }

        //This script will run whenever the player opens the game for the first time
        if (UnityEngine.PlayerPrefs.GetInt("HasPlayed") == 0)
        {
            // GetInt gives 0 for a missing HasPlayed key, so this block runs on any save that does
            // not hold that key yet.
            UnityEngine.Debug.Log("RUNNING FIRST TIME SETUP");
            // Both volumes start at 0.1. From that music volume, the load ramp in Update, which
            // falls at 0.1 per second, reaches 0 about one second into a level load.
            UnityEngine.PlayerPrefs.SetFloat("MusicVolume", 0.1f);
            UnityEngine.PlayerPrefs.SetFloat("EffectVolume", 0.1f);
            // Sensitivity is only stored here. Inside this class it is read back only by
            // resetData, which carries it across a wipe.
            UnityEngine.PlayerPrefs.SetFloat("Sensitivity", 0.5f);

            // HasPlayed is written after the three defaults. Later menu loads then skip the block
            // and keep whatever values are stored by then.
            UnityEngine.PlayerPrefs.SetInt("HasPlayed", 1);
        }

        // Until a level's SavedLevelN flag is 1, its best-death and best-time keys are rewritten
        // with 999999 on every menu load. Without this, a missing LevelNBestDeath would read as 0
        // through GetInt, and the deathless checks in Start and Update would count an unplayed
        // level as a zero-death clear. For example, with SavedLevel20 = 1 but level 5 never saved,
        // Level5BestDeath reads 999999, so the legend text and the congrats object stay off.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel1") == 0)
        {
            // The same sentinel goes into one int key and two float keys. The Select methods
            // display the separate string key LevelNBestTime, not these minute and second floats.
            UnityEngine.PlayerPrefs.SetInt("Level1BestDeath", 999999);
            // 999999 converts to float exactly, since it is below 2^24, the point where float
            // starts losing whole-number precision.
            UnityEngine.PlayerPrefs.SetFloat("Level1BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level1BestSeconds", 999999);
        }
        // Each level repeats this block with only the number changed. A new level needs its own
        // block with matching SavedLevelN and LevelN keys, or its unplayed state reads as 0
        // deaths.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel2") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level2BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level2BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level2BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel3") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level3BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level3BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level3BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel4") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level4BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level4BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level4BestSeconds", 999999);
        }
        // Level 5's block has the same shape as the others. Its sentinel only stays in place until
        // SavedLevel5 becomes 1; after that, the value is left to whatever stores the real best.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel5") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level5BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level5BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level5BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel6") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level6BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level6BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level6BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel7") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level7BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level7BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level7BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel8") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level8BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level8BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level8BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel9") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level9BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level9BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level9BestSeconds", 999999);
        }
        // Level 10 follows the same rule. The all-levels deathless check reads this key directly,
        // so an unsaved level 10 blocks that check through this sentinel.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel10") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level10BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level10BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level10BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel11") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level11BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level11BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level11BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel12") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level12BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level12BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level12BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel13") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level13BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level13BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level13BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel14") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level14BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level14BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level14BestSeconds", 999999);
        }
        // Level 15 is seeded the same way. The keys must match the ones SelectLevelFifteen reads,
        // SavedLevel15 and Level15BestDeath, character for character.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel15") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level15BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level15BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level15BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel16") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level16BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level16BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level16BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel17") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level17BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level17BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level17BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel18") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level18BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level18BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level18BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel19") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level19BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level19BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level19BestSeconds", 999999);
        }
        // Level 20's block matters twice. Its sentinel feeds the deathless check, and that check
        // also requires SavedLevel20 itself to be 1, so both keys take part in the legend text.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel20") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level20BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level20BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level20BestSeconds", 999999);
        }

        // Levels 21 to 30 are seeded the same way. The expansion deathless check in Start has no
        // SavedLevelN term, so these sentinels are what keep an unplayed expansion level from
        // counting as a zero-death clear.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel21") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level21BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level21BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level21BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel22") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level22BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level22BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level22BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel23") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level23BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level23BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level23BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel24") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level24BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level24BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level24BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel25") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level25BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level25BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level25BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel26") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level26BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level26BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level26BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel27") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level27BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level27BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level27BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel28") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level28BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level28BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level28BestSeconds", 999999);
        }
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel29") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level29BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level29BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level29BestSeconds", 999999);
        }
        // Level 30's SavedLevel30 flag is also what ViewExpansion reads to decide whether to show
        // congratsExpansion.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel30") == 0)
        {
            UnityEngine.PlayerPrefs.SetInt("Level30BestDeath", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level30BestMinutes", 999999);
            UnityEngine.PlayerPrefs.SetFloat("Level30BestSeconds", 999999);
        }

        // loadingGame is cleared on each Start. The tutorial and level load coroutines set it true
        // when they begin, and no method in this class sets it false again before the scene
        // changes.
        loadingGame = false;

        // Choir is set to 1 by the JustWon branch below and only disappears when resetData deletes
        // every key. After the first main-campaign win, every later menu load plays
        // winningBGMusic.
        if (UnityEngine.PlayerPrefs.GetInt("Choir") == 1)
        {
            // Stopping, setting loop and assigning the clip before Play makes the victory track
            // start from its beginning and repeat. Both win branches below use the same four
            // steps.
            backgroundMusic.Stop();
            backgroundMusic.loop = true;
            backgroundMusic.clip = winningBGMusic;
            backgroundMusic.Play();
        }

        // This exact prompt is the "nothing chosen" value PlaySelectedLevel tests for. Update
        // copies selectedLevel into levelInfo every frame, so it is also what the info line shows.
        selectedLevel = "Select a level to play!";

        // JustWon is consumed here. It is cleared to 0 inside the same branch, so the
        // congratulations screen appears on one menu load only.
        if (UnityEngine.PlayerPrefs.GetInt("JustWon") == 1)
        {
            // This restart also covers a menu load where Choir was still 0 when the check above
            // ran, because Choir is only written further down in this branch.
            backgroundMusic.Stop();
            backgroundMusic.loop = true;
            backgroundMusic.clip = winningBGMusic;
            backgroundMusic.Play();

            // congratsUI replaces MainCanvas as the visible screen. BackButton deactivates
            // congratsUI and reactivates MainCanvas to leave it.
            congratsUI.SetActive(true);
            MainCanvas.SetActive(false);
            // Clearing JustWon before the text is chosen does not affect the check below, which
            // reads only best-death keys and SavedLevel20.
            UnityEngine.PlayerPrefs.SetInt("JustWon", 0);
            // Choir is set only by the main-campaign win. The expansion win branch below plays the
            // same music without setting it.
            UnityEngine.PlayerPrefs.SetInt("Choir", 1);

            //Set congratsText
            if (UnityEngine.PlayerPrefs.GetInt("Level1BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level2BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level3BestDeath") == 0 && 
                UnityEngine.PlayerPrefs.GetInt("Level4BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level5BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level6BestDeath") == 0 && 
                UnityEngine.PlayerPrefs.GetInt("Level7BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level8BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level9BestDeath") == 0 && 
                UnityEngine.PlayerPrefs.GetInt("Level10BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level11BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level12BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level13BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level14BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level15BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level16BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level17BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level18BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level19BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level20BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("SavedLevel20") == 1)
            {
                // The condition needs all twenty Level1 to Level20 BestDeath values to be 0 and
                // SavedLevel20 to be 1. If level 12's best is 2 deaths, or level 7 still holds the
                // 999999 sentinel from above, one term fails and the other message is used.
                congratsText.text = "And you've completed each level without dying a single time! You are an absolute legend.";
            }
            else
            {
                // This is the fallback for any main-campaign win that is not deathless on every
                // one of the twenty levels.
                congratsText.text = "That's quite impressive! If you're really feeling a challenge, try completing each level without dying a single time!";
            }
        }

        // JustWonDLC works like JustWon for the expansion: it opens congratsUIexpansion once and
        // is cleared to 0 straight away.
        if (UnityEngine.PlayerPrefs.GetInt("JustWonDLC") == 1)
        {
            backgroundMusic.Stop();
            backgroundMusic.loop = true;
            backgroundMusic.clip = winningBGMusic;
            backgroundMusic.Play();

            // congratsUIexpansion takes the place of MainCanvas, and BackButton also closes it.
            congratsUIexpansion.SetActive(true);
            MainCanvas.SetActive(false);
            UnityEngine.PlayerPrefs.SetInt("JustWonDLC", 0);

            //Set congratsText
            if (UnityEngine.PlayerPrefs.GetInt("Level21BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level22BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level23BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level24BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level25BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level26BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level27BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level28BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level29BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level30BestDeath") == 0)
            {
                // Unlike the main-campaign check, this one has no SavedLevel30 term. A player who
                // never cleared level 25 has Level25BestDeath = 999999 from the seeding above, so
                // the fallback message is shown.
                congratsTextExpansion.text = "And you've completed each level without dying a single time! You are an absolute legend.";
            }
            else
            {
                // Fallback text for any expansion win that is not deathless on all ten expansion
                // levels.
                congratsTextExpansion.text = "Stay tuned for more expansion packs in the future!";
            }
        }
    }

    #region CanvasSettingsSwitch

    /// <summary>
    /// Plays the click sound first, then hands the store address to Application.OpenURL, which
    /// opens it outside the game. The menu stays on the screen it was on.
    /// </summary>
    public void ViewSteamPage()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);

        UnityEngine.Application.OpenURL("https://store.steampowered.com/app/1222780/Rainbow_Run__Free_Expansion_Pack/");
    }

    public void ApplySensitivity()
    {

    }

    /// <summary>
    /// Reverses the no-DLC branch of ViewExpansion: playCanvas comes back and the explanation
    /// canvas closes.
    /// </summary>
    public void BackExpansion()
    {
        playCanvas.SetActive(true);
        expansionExplanationCanvas.SetActive(false);

        // In controller mode, the EventSystem selection moves to the object tagged "First".
        // GameObject.Find and FindGameObjectWithTag only see active objects, so this step runs
        // after the SetActive calls, and the newly shown canvas must hold the tagged object. With
        // no active tagged object, null is selected and nothing has focus. With several, Unity
        // returns just one of them.
        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("View Expansion clicked");
    }

    /// <summary>
    /// Asks Steamworks whether the DLC with the fixed id below is installed. The call needs the
    /// Steam API initialised, which Awake ensures by deactivating the menu otherwise.
    /// </summary>
    public void ViewExpansion()
    {
        // When the DLC is present, regularCanvas is swapped for expansionCanvas inside the play
        // screen. When it is not, the else branch swaps playCanvas for expansionExplanationCanvas.
        // The two outcomes toggle different canvas pairs, and BackExpansion undoes only the
        // second.
        if (Steamworks.SteamApps.BIsDlcInstalled(new Steamworks.AppId_t(1222780)))
        {
            regularCanvas.SetActive(false);
            expansionCanvas.SetActive(true);

            UnityEngine.Debug.Log("Has DLC");
        }
        else
        {
            // Without the DLC, the whole play screen is replaced by the explanation canvas, which
            // BackExpansion closes.
            playCanvas.SetActive(false);
            expansionExplanationCanvas.SetActive(true);

            UnityEngine.Debug.Log("NO DLC");
        }

        // congratsExpansion is shown whenever SavedLevel30 is 1, in either branch. ViewRegular and
        // resetData are the methods that hide it again.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel30") == 1)
        {
            congratsExpansion.SetActive(true);
        }
        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
    }

    /// <summary>
    /// Switches the play screen from the expansion grid back to the regular grid. It also hides
    /// congratsExpansion, which ViewExpansion may have shown.
    /// </summary>
    public void ViewRegular()
    {
        regularCanvas.SetActive(true);
        expansionCanvas.SetActive(false);
        congratsExpansion.SetActive(false);

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("View Regular clicked");
    }

    /// <summary>
    /// Wipes progress and returns the menu to a fresh state. The UI lines come first because Update
    /// only ever unlocks buttons and never relocks them. Without the explicit relocking below, the
    /// grid would keep showing cleared levels until the scene reloads. Then every PlayerPrefs key
    /// is deleted, except the three settings saved and written back at the end.
    /// </summary>
    public void resetData()
    {
        // congrats is only switched on by Update, so it must be switched off here. After the
        // DeleteAll below, Update's check fails because SavedLevel20 reads 0, so it stays off.
        congrats.SetActive(false);
        congratsExpansion.SetActive(false);
        // Resetting selectedLevel stops PlaySelectedLevel from launching a level chosen before its
        // progress was erased.
        selectedLevel = "Select a level to play!";
        // The stats panel gets the same placeholders the locked select handlers use: "???", the
        // locked sprite, white text and no gold star.
        difficulty.text = "???";
        levelImage.sprite = locked;
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
        myBestRunTime.text = "???";

        //Flash the screen to show that data was reset.
        StartCoroutine(Flash());
        // resetDataConfirm and the interaction clip further down both go through PlayOneShot.
        // PlayOneShot layers clips instead of replacing the current one, so the two sounds
        // overlap.
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(resetDataConfirm);

        // Buttons 2 to 20 go back to their locked versions. Button 1 and button 21 have no swap
        // here or in Update, so they keep the state the scene gave them.
        button2unlocked.SetActive(false); button3unlocked.SetActive(false); button4unlocked.SetActive(false); button5unlocked.SetActive(false);
        button6unlocked.SetActive(false); button7unlocked.SetActive(false); button8unlocked.SetActive(false); button9unlocked.SetActive(false);
        button10unlocked.SetActive(false); button11unlocked.SetActive(false); button12unlocked.SetActive(false); button13unlocked.SetActive(false);
        button14unlocked.SetActive(false); button15unlocked.SetActive(false); button16unlocked.SetActive(false); button17unlocked.SetActive(false);
        button18unlocked.SetActive(false); button19unlocked.SetActive(false); button20unlocked.SetActive(false);

        // Expansion buttons 22 to 30 are relocked the same way. Level 21's button is left
        // untouched, as level 1's is.
        button22unlocked.SetActive(false); button23unlocked.SetActive(false); button24unlocked.SetActive(false); button25unlocked.SetActive(false);
        button26unlocked.SetActive(false); button27unlocked.SetActive(false); button28unlocked.SetActive(false); button29unlocked.SetActive(false);
        button30unlocked.SetActive(false);

        // Switching the locked objects on after their unlocked counterparts go off leaves each
        // pair showing one object. This mirrors Update's unlock rule in reverse.
        button2locked.SetActive(true); button3locked.SetActive(true); button4locked.SetActive(true); button5locked.SetActive(true);
        button6locked.SetActive(true); button7locked.SetActive(true); button8locked.SetActive(true); button9locked.SetActive(true);
        button10locked.SetActive(true); button11locked.SetActive(true); button12locked.SetActive(true); button13locked.SetActive(true);
        button14locked.SetActive(true); button15locked.SetActive(true); button16locked.SetActive(true); button17locked.SetActive(true);
        button18locked.SetActive(true); button19locked.SetActive(true); button20locked.SetActive(true);

        button22locked.SetActive(true); button23locked.SetActive(true); button24locked.SetActive(true); button25locked.SetActive(true);
        button26locked.SetActive(true); button27locked.SetActive(true); button28locked.SetActive(true); button29locked.SetActive(true);
        button30locked.SetActive(true);

        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);

        // The three settings are read before DeleteAll because DeleteAll removes every key in the
        // store. That includes HasPlayed, Choir, ControllerMode and all SavedLevel and best-death
        // keys.
        previousMVolume = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        previousSEVolume = UnityEngine.PlayerPrefs.GetFloat("EffectVolume");
        previousSens = UnityEngine.PlayerPrefs.GetFloat("Sensitivity");
        UnityEngine.PlayerPrefs.DeleteAll();

        // Writing the saved values back restores these three settings exactly. A music volume of
        // 0.35 before the wipe is still 0.35 afterwards, while every progress key is gone.
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", previousMVolume);
        UnityEngine.PlayerPrefs.SetFloat("EffectVolume", previousSEVolume);
        UnityEngine.PlayerPrefs.SetFloat("Sensitivity", previousSens);
    }
    /// <summary>
    /// Opens the reset confirmation screen from the play screen. From there, resetData performs the
    /// wipe and BackReset leaves.
    /// </summary>
    public void resetScreen()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);

        playCanvas.SetActive(false);
        ResetCanvas.SetActive(true);
        // Same controller-mode focus step as the other canvas switches. It runs after ResetCanvas
        // is activated so that canvas's "First"-tagged object can be found.
        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1 && UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
    }
    /// <summary>
    /// Leaves the confirmation screen for MainCanvas, not for the playCanvas that resetScreen came
    /// from.
    /// </summary>
    public void BackReset()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);

        // Flash swaps resetText in and resetTextOriginal out at its brightest moment. These two
        // lines swap them back, so the next visit to the reset screen shows the original prompt.
        resetText.SetActive(false);
        resetTextOriginal.SetActive(true);

        MainCanvas.SetActive(true);
        ResetCanvas.SetActive(false);
        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1 && UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
    }
    #endregion
    #region NextButton
    /// <summary>
    /// Steps through the how-to-play pages with count as the page pointer. count starts at 1 from
    /// the field initialiser and is reset to 1 by BackButtonTutorial. The first two presses add
    /// first and second on top of actualFirst. The third hides those three and shows third, and
    /// presses 4 to 10 each hide one page and show the next. Once count reaches 11 after tenth
    /// appears, no branch matches, so further presses do nothing and play no sound.
    /// </summary>
    public void NextButton()
    {
        if (count == 1)
        {
            first.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 2)
        {
            second.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 3)
        {
            // The first three pages display together as one stack. All three are hidden here
            // because third replaces the whole group.
            actualFirst.SetActive(false);
            first.SetActive(false);
            second.SetActive(false);
            third.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            // count only increases inside a matching branch, so it never passes 11.
            count++;
        }
        else if (count == 4)
        {
            third.SetActive(false);
            fourth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 5)
        {
            fourth.SetActive(false);
            fifth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 6)
        {
            fifth.SetActive(false);
            sixth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 7)
        {
            sixth.SetActive(false);
            seventh.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 8)
        {
            seventh.SetActive(false);
            eighth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 9)
        {
            eighth.SetActive(false);
            ninth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
        else if (count == 10)
        {
            ninth.SetActive(false);
            tenth.SetActive(true);
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            count++;
        }
    }
    #endregion
    /// <summary>
    /// Plays the click and starts FadeWinUI, which fades winUI and then loads build index 0. This
    /// method returns at once while the fade runs over later frames.
    /// </summary>
    public void ReturnToMenu()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        StartCoroutine(FadeWinUI());
    }
    #region WinningUISetup
    //UI Fade timers for victory screen
    private System.Collections.IEnumerator FadeWinUI()
    {
        // The fade waits 1 second, then lowers alpha by 0.1 every 0.05 seconds. That is nine
        // waits, about 0.45 seconds, so winUI is gone roughly 1.45 seconds after the click.
        // WaitForSeconds resumes on the first frame after the time has passed, so at low frame
        // rates each step runs a little longer.
        yield return new UnityEngine.WaitForSeconds(1f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        // Alpha reaches 0, the object is deactivated, and alpha returns to 1, all in the same
        // frame. The next time winUI is activated it appears fully opaque rather than invisible.
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0f;
        winUI.SetActive(false);
        winUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
        // After a further 2 seconds, about 3.45 seconds from the click, build index 0 is loaded
        // through Application.LoadLevel.
        yield return new UnityEngine.WaitForSeconds(2f);

        UnityEngine.Application.LoadLevel(0);
    }
    #endregion
    #region MainMenuButton
    /// <summary>
    /// Starts four coroutines that run side by side. The three fades each begin after 1 second and
    /// finish near 1.45 seconds, and LoadTutorial loads build index 1 after 4 seconds. Every faded
    /// canvas is therefore hidden well before the scene changes.
    /// </summary>
    public void PracticeButton()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
        StartCoroutine(FadeUI());
        StartCoroutine(FadeUI2());
        StartCoroutine(FadeTutorialUI());
        StartCoroutine(LoadTutorial());
    }
    //UI Fade Timers for tutorial canvas
    private System.Collections.IEnumerator FadeTutorialUI()
    {
        // Same timing as FadeWinUI, applied to askTutorial: a 1-second delay, nine 0.05-second
        // steps of 0.1 alpha, then deactivate and restore alpha to 1.
        yield return new UnityEngine.WaitForSeconds(1f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 0f;
        // Restoring alpha to 1 right after deactivation keeps askTutorial fully visible when
        // PlaySelectedLevel activates it again.
        askTutorial.SetActive(false);
        askTutorial.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
        yield return new UnityEngine.WaitForSeconds(2f);
    }
    //UI fade timers for main menu canvas
    private System.Collections.IEnumerator FadeUI()
    {
        // Fades mainUI with the same steps. PlaySelectedLevel, SkipTutorial and PracticeButton all
        // start this one.
        yield return new UnityEngine.WaitForSeconds(1f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0f;
        // mainUI is deactivated before its alpha is reset to 1. Both happen in one frame with no
        // yield in between, so the reset is never drawn.
        mainUI.SetActive(false);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
        yield return new UnityEngine.WaitForSeconds(2f);
    }
    //UI fade out specifically for the main canvas group
    private System.Collections.IEnumerator FadeUI2()
    {
        // Same fade applied to MainCanvas. Only PracticeButton starts this one.
        yield return new UnityEngine.WaitForSeconds(1f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.05f);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 0f;
        MainCanvas.SetActive(false);
        MainCanvas.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
        yield return new UnityEngine.WaitForSeconds(2f);
    }
    //Flashing UI, screen flash over main menu that takes place when data is reset.
    private System.Collections.IEnumerator Flash()
    {
        // Fades the FlashUI overlay in and then out. FlashUI is activated before its first alpha
        // is set, then alpha climbs by 0.1 every 0.02 seconds up to 0.9, which is nine waits,
        // about 0.18 seconds.
        FlashUI.SetActive(true);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        // At the peak, the reset prompt is swapped to resetText, which BackReset later swaps back.
        // Doing it here hides the change under the brightest overlay.
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
        resetText.SetActive(true);
        resetTextOriginal.SetActive(false);
        // A 0.05-second hold at alpha 0.9, then the mirror ramp down from 0.9 to 0.1 in
        // 0.02-second steps.
        yield return new UnityEngine.WaitForSeconds(0.05f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.9f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.8f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.7f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.6f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.5f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.4f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.3f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.2f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        FlashUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0.1f;
        yield return new UnityEngine.WaitForSeconds(0.02f);
        // mainUI alpha is set to 0 and back to 1 with no yield between, so no frame is drawn at 0
        // and mainUI ends fully opaque. FlashUI is deactivated at the same moment with its alpha
        // left at 0.1, which the next Flash overwrites before its first wait.
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 0f;
        FlashUI.SetActive(false);
        mainUI.GetComponent<UnityEngine.CanvasGroup>().alpha = 1f;
    }

    #region LoadLevels

    //The following coroutines are all the same but modified to load their specific level.
    private System.Collections.IEnumerator LoadTutorial()
    {
        // This load sequence is shared by LoadTutorial and every LoadLevelN. savedVolumePref keeps
        // the player's music volume, and newVolumePref becomes the value Update lowers while
        // loadingLevel is true.
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        // loadingLevel is the switch Update checks. From here, Update lowers newVolumePref by
        // deltaTime/10 per frame, which is 0.1 per second, and writes it to MusicVolume. Starting
        // from 0.5, the stored volume is about 0.1 four seconds later. Starting from 0.1, it
        // reaches 0 after about one second.
        loadingLevel = true;
        // FadeController.Instance is read as a static instance, so one must be set before any load
        // begins. FadeOut receives 1 as its argument.
        FadeController.Instance.FadeOut(1f);

        // The 4-second wait spans the 1.45-second UI fades started alongside it and the music
        // ramp. The scene change comes only after it.
        yield return new UnityEngine.WaitForSeconds(4f);

        // loadingLevel is cleared first so Update stops writing lowered values to MusicVolume
        // before the restore below.
        loadingLevel = false;
        newVolumePref = savedVolumePref;
        // Writing savedVolumePref back means the value left in MusicVolume is the player's own
        // volume, not the ramped one.
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        // LoadTutorial loads build index 1, and each LoadLevelN loads index N+1. The build order
        // must keep the tutorial at 1 and level N at N+1.
        UnityEngine.Application.LoadLevel(1);
    }

    /// <summary>
    /// Same as LoadTutorial except for the index: level 1 is build index 2. PlaySelectedLevel and
    /// SkipTutorial start it by the string "LoadLevel1", so renaming it makes StartCoroutine fail
    /// at run time rather than at compile time.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel1()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(2);
    }
    /// <summary>
    /// Level 2's copy of the sequence, loading build index 3. It is started by the name
    /// "LoadLevel2".
    /// </summary>
    private System.Collections.IEnumerator LoadLevel2()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(3);
    }
    private System.Collections.IEnumerator LoadLevel3()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(4);
    }
    /// <summary>
    /// Level 4's copy of the sequence, loading build index 5 after the same 4-second wait.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel4()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(5);
    }
    private System.Collections.IEnumerator LoadLevel5()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(6);
    }
    /// <summary>
    /// Level 6's copy of the sequence, loading build index 7.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel6()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(7);
    }
    private System.Collections.IEnumerator LoadLevel7()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(8);
    }
    private System.Collections.IEnumerator LoadLevel8()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(9);
    }
    private System.Collections.IEnumerator LoadLevel9()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(10);
    }
    /// <summary>
    /// Level 10's copy of the sequence, loading build index 11. Like every copy, it sets
    /// loadingLevel and restores the saved volume around the wait.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel10()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(11);
    }
    private System.Collections.IEnumerator LoadLevel11()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(12);
    }
    private System.Collections.IEnumerator LoadLevel12()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(13);
    }
    private System.Collections.IEnumerator LoadLevel13()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(14);
    }
    /// <summary>
    /// Level 14's copy of the sequence, loading build index 15.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel14()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(15);
    }
    private System.Collections.IEnumerator LoadLevel15()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(16);
    }
    private System.Collections.IEnumerator LoadLevel16()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(17);
    }
    private System.Collections.IEnumerator LoadLevel17()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(18);
    }
    /// <summary>
    /// Level 18's copy of the sequence, loading build index 19.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel18()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(19);
    }
    private System.Collections.IEnumerator LoadLevel19()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(20);
    }
    /// <summary>
    /// Level 20's copy, the last main-campaign level, loading build index 21.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel20()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(21);
    }





    /// <summary>
    /// Expansion levels continue the same numbering: level 21 loads build index 22, and so on
    /// through level 30.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel21()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(22);
    }
    private System.Collections.IEnumerator LoadLevel22()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(23);
    }
    private System.Collections.IEnumerator LoadLevel23()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(24);
    }
    private System.Collections.IEnumerator LoadLevel24()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(25);
    }
    /// <summary>
    /// Level 25's copy of the sequence, loading build index 26.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel25()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(26);
    }
    private System.Collections.IEnumerator LoadLevel26()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(27);
    }
    private System.Collections.IEnumerator LoadLevel27()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(28);
    }
    private System.Collections.IEnumerator LoadLevel28()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(29);
    }
    private System.Collections.IEnumerator LoadLevel29()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(30);
    }
    /// <summary>
    /// Level 30 loads build index 31, so scenes 0 through 31, thirty-two in all, must be in the
    /// build for every load here to resolve.
    /// </summary>
    private System.Collections.IEnumerator LoadLevel30()
    {
        loadingGame = true;
        savedVolumePref = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");
        newVolumePref = savedVolumePref;

        loadingLevel = true;
        FadeController.Instance.FadeOut(1f);

        yield return new UnityEngine.WaitForSeconds(4f);

        loadingLevel = false;
        newVolumePref = savedVolumePref;
        UnityEngine.PlayerPrefs.SetFloat("MusicVolume", savedVolumePref);

        UnityEngine.Application.LoadLevel(31);
    }
    #endregion

    #endregion
    #region GameModes
    /// <summary>
    /// Opens the level-select screen. Most canvas switches in this class follow one order: activate
    /// the new canvas, focus "First" in controller mode, play the click, then log.
    /// </summary>
    public void PlayButton()
    {
        MainCanvas.SetActive(false);
        playCanvas.SetActive(true);

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Play clicked");
    }
    /// <summary>
    /// Opens the how-to-play pages that NextButton steps through. BackButtonTutorial leaves them
    /// and resets them.
    /// </summary>
    public void HowToPlayButton()
    {
        MainCanvas.SetActive(false);
        HowToPlayCanvas.SetActive(true);

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("How to Play clicked");
    }
    /// <summary>
    /// Opens the options canvas, which BackButton closes.
    /// </summary>
    public void OptionsButton()
    {
        MainCanvas.SetActive(false);
        OptionsCanvas.SetActive(true);

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Options clicked");
    }
    /// <summary>
    /// Application.Quit closes a built player but is ignored in the Editor. In the Editor, the
    /// focus, sound and log lines after it still run.
    /// </summary>
    public void QuitButton()
    {
        UnityEngine.Application.Quit();

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);

        UnityEngine.Debug.Log("Quit clicked");
    }
    /// <summary>
    /// One back handler for several screens. It deactivates every sub-canvas it lists and
    /// reactivates MainCanvas, so it works from the play screen, options, the tutorial prompt and
    /// both congratulations screens. selectedLevel is reset so a level chosen before leaving is no
    /// longer armed.
    /// </summary>
    public void BackButton()
    {
        MainCanvas.SetActive(true);
        playCanvas.SetActive(false);
        askTutorial.SetActive(false);
        congratsUI.SetActive(false);
        congratsUIexpansion.SetActive(false);
        HowToPlayCanvas.SetActive(false);
        OptionsCanvas.SetActive(false);
        selectedLevel = "Select a level to play!";

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Back button clicked");
    }
    /// <summary>
    /// Leaves the how-to-play screen and puts the pages back in their starting state: count 1,
    /// actualFirst visible and the other ten hidden. The next visit then begins at NextButton's
    /// first step.
    /// </summary>
    public void BackButtonTutorial()
    {
        MainCanvas.SetActive(true);
        HowToPlayCanvas.SetActive(false);

        if (UnityEngine.PlayerPrefs.GetInt("ControllerMode") == 1) { UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First")); }

        count = 1;
        actualFirst.SetActive(true);
        first.SetActive(false);
        second.SetActive(false);
        third.SetActive(false);
        fourth.SetActive(false);
        fifth.SetActive(false);
        sixth.SetActive(false);
        seventh.SetActive(false);
        eighth.SetActive(false);
        ninth.SetActive(false);
        tenth.SetActive(false);

        askTutorial.SetActive(false);

        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Back button clicked");
    }
    /// <summary>
    /// Goes from the tutorial prompt straight to level 1. It fades mainUI and askTutorial and
    /// starts LoadLevel1 by name.
    /// </summary>
    public void SkipTutorial()
    {
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
        StartCoroutine(FadeUI());
        StartCoroutine(FadeTutorialUI());
        StartCoroutine("LoadLevel1");
        UnityEngine.Debug.Log("Playing level 1...");
    }
    /// <summary>
    /// Dispatches on the exact text in selectedLevel, which is set by the SelectLevel handlers,
    /// Start, resetData and BackButton. A value that matches no branch, such as the field's initial
    /// "No level selected", does nothing at all.
    /// </summary>
    public void PlaySelectedLevel()
    {
        // With no level chosen, only the click plays. Assigning the same prompt again leaves
        // selectedLevel unchanged.
        if (selectedLevel.Equals("Select a level to play!"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            selectedLevel = "Select a level to play!";
        }
        else if (selectedLevel.Equals("This level is locked."))
        {
            // A locked selection gets the error clip and starts no load.
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(errorSound);
            UnityEngine.Debug.Log("You cant play a locked level.");
        }
        else if (selectedLevel.Equals("Level 1 - Introduction"))
        {
            //Check if the player has played level 1 before. If not, send them to a screen to ask if they want to do the tutorial.
            if (UnityEngine.PlayerPrefs.GetInt("SavedTutorial") == 0 && UnityEngine.PlayerPrefs.GetInt("SavedLevel1") == 0)
            {
                // Both keys read 0 on a save where neither the tutorial nor level 1 has been
                // saved, so a first-time player gets the tutorial prompt instead of a load. From
                // that prompt, PracticeButton loads the tutorial and SkipTutorial loads level 1.
                askTutorial.SetActive(true);
                playCanvas.SetActive(false);
                musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
            }
            else
            {
                // Once either key is 1, level 1 loads directly with the same fade and load steps
                // as the other levels.
                musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
                StartCoroutine(FadeUI());
                StartCoroutine("LoadLevel1");
                UnityEngine.Debug.Log("Playing level 1...");
            }
        }
        else if (selectedLevel.Equals("Level 2 - Jump Blocks"))
        {
            // Every level branch repeats these steps: play the launch sound, fade mainUI, start
            // the matching LoadLevelN by its string name. The string in the test must equal,
            // character for character, the one its SelectLevel handler assigns.
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel2");
            UnityEngine.Debug.Log("Playing level 2...");
        }
        else if (selectedLevel.Equals("Level 3 - Vertical Jumping"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel3");
            UnityEngine.Debug.Log("Playing level 3...");
        }
        else if (selectedLevel.Equals("Level 4 - Break Blocks"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel4");
            UnityEngine.Debug.Log("Playing level 4...");
        }
        else if (selectedLevel.Equals("Level 5 - Rotating Blocks"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel5");
            UnityEngine.Debug.Log("Playing level 5...");
        }
        else if (selectedLevel.Equals("Level 6 - Enter Orange"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel6");
            UnityEngine.Debug.Log("Playing level 6...");
        }
        else if (selectedLevel.Equals("Level 7 - Enter Pink"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel7");
            UnityEngine.Debug.Log("Playing level 7...");
        }
        else if (selectedLevel.Equals("Level 8 - Black and Yellow"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel8");
            UnityEngine.Debug.Log("Playing level 8...");
        }
        else if (selectedLevel.Equals("Level 9 - All Together"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel9");
            UnityEngine.Debug.Log("Playing level 9...");
        }
        else if (selectedLevel.Equals("Level 10 - Galaxy"))
        {
            // Level 10's branch. "Level 10 - Galaxy" must match the title SelectLevelTen writes,
            // or the button selects a level that can never launch.
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel10");
            UnityEngine.Debug.Log("Playing level 10...");
        }
        else if (selectedLevel.Equals("Level 11 - Distorted"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel11");
            UnityEngine.Debug.Log("Playing level 11...");
        }
        else if (selectedLevel.Equals("Level 12 - A Real Challenge"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel12");
            UnityEngine.Debug.Log("Playing level 12...");
        }
        else if (selectedLevel.Equals("Level 13 - Frozen"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel13");
            UnityEngine.Debug.Log("Playing level 13...");
        }
        else if (selectedLevel.Equals("Level 14 - Lonely"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel14");
            UnityEngine.Debug.Log("Playing level 14...");
        }
        else if (selectedLevel.Equals("Level 15 - Pitch Black"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel15");
            UnityEngine.Debug.Log("Playing level 15...");
        }
        else if (selectedLevel.Equals("Level 16 - Spotlight"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel16");
            UnityEngine.Debug.Log("Playing level 16...");
        }
        else if (selectedLevel.Equals("Level 17 - Grassy Night"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel17");
            UnityEngine.Debug.Log("Playing level 17...");
        }
        else if (selectedLevel.Equals("Level 18 - End to End"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel18");
            UnityEngine.Debug.Log("Playing level 18...");
        }
        else if (selectedLevel.Equals("Level 19 - Never Look Back"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel19");
            UnityEngine.Debug.Log("Playing level 19...");
        }
        else if (selectedLevel.Equals("Level 20 - Deathwish"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel20");
            UnityEngine.Debug.Log("Playing level 20...");
        }

        else if (selectedLevel.Equals("Level 21 - Fade Blocks"))
        {
            // Expansion levels dispatch the same way. Their coroutines continue the build-index
            // numbering from 22.
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel21");
            UnityEngine.Debug.Log("Playing level 21...");
        }
        else if (selectedLevel.Equals("Level 22 - Swap Blocks"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel22");
            UnityEngine.Debug.Log("Playing level 22...");
        }
        else if (selectedLevel.Equals("Level 23 - Physics Blocks"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel23");
            UnityEngine.Debug.Log("Playing level 23...");
        }
        else if (selectedLevel.Equals("Level 24 - Gravity Blocks"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel24");
            UnityEngine.Debug.Log("Playing level 24...");
        }
        else if (selectedLevel.Equals("Level 25 - Ancient Temple"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel25");
            UnityEngine.Debug.Log("Playing level 25...");
        }
        else if (selectedLevel.Equals("Level 26 - Symmetry"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel26");
            UnityEngine.Debug.Log("Playing level 26...");
        }
        else if (selectedLevel.Equals("Level 27 - Assumptions"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel27");
            UnityEngine.Debug.Log("Playing level 27...");
        }
        else if (selectedLevel.Equals("Level 28 - Lunar Walkway"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel28");
            UnityEngine.Debug.Log("Playing level 28...");
        }
        else if (selectedLevel.Equals("Level 29 - Brain Twister"))
        {
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel29");
            UnityEngine.Debug.Log("Playing level 29...");
        }
        else if (selectedLevel.Equals("Level 30 - The Finale"))
        {
            // Last branch. A new level needs a branch here, a SelectLevel handler with the same
            // title, and a LoadLevelN coroutine with the right index.
            musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(playSound);
            StartCoroutine(FadeUI());
            StartCoroutine("LoadLevel30");
            UnityEngine.Debug.Log("Playing level 30...");
        }
    }
    #endregion
    #region Level Buttons
    /// <summary>
    /// Fills the stats panel for level 1 and arms it for PlaySelectedLevel. Every SelectLevel
    /// handler has this shape: title into selectedLevel, sprite and difficulty label, then saved
    /// stats if SavedLevelN is 1 or "???" placeholders if not, and finally the gold star from the
    /// displayed text.
    /// </summary>
    public void SelectLevelOne()
    {
        selectedLevel = "Level 1 - Introduction";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel1");

        levelImage.sprite = image1;
        difficulty.text = "Beginner";
        // Stats are shown only once the level is saved as cleared. Before that, the 999999
        // sentinels seeded in Start would otherwise show up as the best death count.
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel1") == 1)
        {
            // The best time comes from the string key Level1BestTime, not from the
            // Level1BestMinutes and Level1BestSeconds floats seeded in Start.
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level1BestTime");
            // A best of 0 deaths shows as "Zero!" in yellow. Any other value shows as its number
            // in white, so a best of 3 shows as "3".
            if (UnityEngine.PlayerPrefs.GetInt("Level1BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                // White is set in the non-zero case so a yellow "Zero!" left from another level
                // does not carry over to this number.
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level1BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        // The gold star follows the displayed text, so it covers both branches above: on for
        // "Zero!", off for a number or "???". Changing the "Zero!" wording means changing this
        // comparison too.
        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Same shape as SelectLevelOne, using image2 and the Level2 keys.
    /// </summary>
    public void SelectLevelTwo()
    {
        difficulty.text = "Beginner";
        selectedLevel = "Level 2 - Jump Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel2");

        levelImage.sprite = image2;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel2") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level2BestTime");
            if (UnityEngine.PlayerPrefs.GetInt("Level2BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level2BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Handler for the locked version of level 2's button. It sets selectedLevel to "This level is
    /// locked.", which PlaySelectedLevel answers with the error clip, and clears the stats panel to
    /// placeholders.
    /// </summary>
    public void SelectLevelTwoLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }
    /// <summary>
    /// Level 3, using image3 and the Level3 keys. The color ends yellow or white exactly as in
    /// SelectLevelOne.
    /// </summary>
    public void SelectLevelThree()
    {
        difficulty.text = "Beginner";
        selectedLevel = "Level 3 - Vertical Jumping";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel3");

        levelImage.sprite = image3;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel3") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level3BestTime");
            leastDeaths.color = UnityEngine.Color.white;
            if (UnityEngine.PlayerPrefs.GetInt("Level3BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level3BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Locked handler for level 3. Apart from its log text, it has the same effect as
    /// SelectLevelTwoLocked.
    /// </summary>
    public void SelectLevelThreeLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level 3 clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }
    /// <summary>
    /// Level 4 carries the "Easy" label. Each handler sets its difficulty text directly rather than
    /// reading it from save data.
    /// </summary>
    public void SelectLevelFour()
    {
        difficulty.text = "Easy";
        selectedLevel = "Level 4 - Break Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel4");

        levelImage.sprite = image4;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel4") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level4BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level4BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level4BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Locked handler for level 4, with the same placeholders as the other locked handlers.
    /// </summary>
    public void SelectLevelFourLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }
    public void SelectLevelFive()
    {
        difficulty.text = "Easy";
        selectedLevel = "Level 5 - Rotating Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel5");

        levelImage.sprite = image5;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel5") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level5BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level5BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level5BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            myBestRunTime.text = "???";
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelFiveLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }

    /// <summary>
    /// Level 6, using image6 and the Level6 keys. The zero branch ends with yellow, as in the other
    /// handlers.
    /// </summary>
    public void SelectLevelSix()
    {
        difficulty.text = "Easy";
        selectedLevel = "Level 6 - Enter Orange";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel6");

        levelImage.sprite = image6;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel6") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level6BestTime");
            if (UnityEngine.PlayerPrefs.GetInt("Level6BestDeath") == 0)
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level6BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            myBestRunTime.text = "???";
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelSixLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }
    /// <summary>
    /// Level 7 is the first level with the "Medium" label.
    /// </summary>
    public void SelectLevelSeven()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 7 - Enter Pink";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel7");

        levelImage.sprite = image7;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel7") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level7BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level7BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level7BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelSevenLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }

    public void SelectLevelEight()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 8 - Black and Yellow";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel8");

        levelImage.sprite = image8;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel8") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level8BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level8BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level8BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelEightLocked()
    {
        difficulty.text = "???";
        selectedLevel = "This level is locked.";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("Locked level clicked");

        levelImage.sprite = locked;
        myBestRunTime.text = "???";
        GoldStar.SetActive(false);
        leastDeaths.color = UnityEngine.Color.white;
        leastDeaths.text = "???";
    }

    /// <summary>
    /// Level 9, using image9 and the Level9 keys. The last level labelled "Medium".
    /// </summary>
    public void SelectLevelNine()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 9 - All Together";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel9");

        levelImage.sprite = image9;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel9") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level9BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level9BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level9BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    /// <summary>
    /// Level 10 is labelled "Hard". Its keys are SavedLevel10, Level10BestTime and
    /// Level10BestDeath.
    /// </summary>
    public void SelectLevelTen()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 10 - Galaxy";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel10");

        levelImage.sprite = image10;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel10") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level10BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level10BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level10BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelEleven()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 11 - Distorted";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel11");

        levelImage.sprite = image11;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel11") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level11BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level11BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level11BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelTwelve()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 12 - A Real Challenge";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel12");

        levelImage.sprite = image12;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel12") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level12BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level12BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level12BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelThirteen()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 13 - Frozen";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel13");

        levelImage.sprite = image13;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel13") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level13BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level13BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level13BestDeath").ToString();
            }
        }
        else
        {
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelFourteen()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 14 - Lonely";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel14");

        levelImage.sprite = image14;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel14") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level14BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level14BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level14BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    /// <summary>
    /// Level 15 is the first with the "Expert" label.
    /// </summary>
    public void SelectLevelFifteen()
    {
        difficulty.text = "Expert";
        selectedLevel = "Level 15 - Pitch Black";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel15");

        levelImage.sprite = image15;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel15") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level15BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level15BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level15BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelSixteen()
    {
        difficulty.text = "Expert";
        selectedLevel = "Level 16 - Spotlight";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel16");

        levelImage.sprite = image16;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel16") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level16BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level16BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level16BestDeath").ToString();
            }
        }
        else
        {
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelSeventeen()
    {
        difficulty.text = "Expert";
        selectedLevel = "Level 17 - Grassy Night";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel17");

        levelImage.sprite = image17;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel17") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level17BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level17BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level17BestDeath").ToString();
            }
        }
        else
        {
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelEighteen()
    {
        difficulty.text = "Expert";
        selectedLevel = "Level 18 - End to End";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel18");

        levelImage.sprite = image18;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel18") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level18BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level18BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level18BestDeath").ToString();
            }
        }
        else
        {
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    public void SelectLevelNineteen()
    {
        difficulty.text = "Expert";
        selectedLevel = "Level 19 - Never Look Back";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel19");

        levelImage.sprite = image19;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel19") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level19BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level19BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level19BestDeath").ToString();
            }
        }
        else
        {
            myBestRunTime.text = "???";
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }

    /// <summary>
    /// Level 20 is labelled "Hell". Its saved flag is also the SavedLevel20 term in the deathless
    /// checks of Start and Update.
    /// </summary>
    public void SelectLevelTwenty()
    {
        difficulty.text = "Hell";
        selectedLevel = "Level 20 - Deathwish";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel20");

        levelImage.sprite = image20;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel20") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level20BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level20BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level20BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }


    /// <summary>
    /// First expansion level. Labels restart at "Easy", and the keys continue the main-level
    /// numbering from 21.
    /// </summary>
    public void SelectLevelTwentyOne()
    {
        difficulty.text = "Easy";
        selectedLevel = "Level 21 - Fade Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel21");

        levelImage.sprite = image21;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel21") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level21BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level21BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level21BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyTwo()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 22 - Swap Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel22");

        levelImage.sprite = image22;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel22") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level22BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level22BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level22BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyThree()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 23 - Physics Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel23");

        levelImage.sprite = image23;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel23") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level23BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level23BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level23BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyFour()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 24 - Gravity Blocks";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel24");

        levelImage.sprite = image24;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel24") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level24BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level24BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level24BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyFive()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 25 - Ancient Temple";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel25");

        levelImage.sprite = image25;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel25") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level25BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level25BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level25BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentySix()
    {
        difficulty.text = "Medium";
        selectedLevel = "Level 26 - Symmetry";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel26");

        levelImage.sprite = image26;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel26") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level26BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level26BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level26BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Level 27 starts the expansion's "Hard" labels, using image27 and the Level27 keys.
    /// </summary>
    public void SelectLevelTwentySeven()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 27 - Assumptions";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel27");

        levelImage.sprite = image27;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel27") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level27BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level27BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level27BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyEight()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 28 - Lunar Walkway";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel28");

        levelImage.sprite = image28;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel28") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level28BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level28BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level28BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    public void SelectLevelTwentyNine()
    {
        difficulty.text = "Hard";
        selectedLevel = "Level 29 - Brain Twister";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel29");

        levelImage.sprite = image29;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel29") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level29BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level29BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level29BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    /// <summary>
    /// Level 30 is labelled "Hell". SavedLevel30 also controls congratsExpansion in ViewExpansion.
    /// </summary>
    public void SelectLevelThirty()
    {
        difficulty.text = "Hell";
        selectedLevel = "Level 30 - The Finale";
        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
        UnityEngine.Debug.Log("SelectedLevel30");

        levelImage.sprite = image30;
        if (UnityEngine.PlayerPrefs.GetInt("SavedLevel30") == 1)
        {
            myBestRunTime.text = UnityEngine.PlayerPrefs.GetString("Level30BestTime");
            leastDeaths.color = UnityEngine.Color.white;

            if (UnityEngine.PlayerPrefs.GetInt("Level30BestDeath") == 0)
            {
                leastDeaths.text = "Zero!";
                leastDeaths.color = UnityEngine.Color.yellow;
            }
            else
            {
                leastDeaths.color = UnityEngine.Color.white;
                leastDeaths.text = UnityEngine.PlayerPrefs.GetInt("Level30BestDeath").ToString();
            }
        }
        else
        {
            leastDeaths.color = UnityEngine.Color.white;
            leastDeaths.text = "???";
            myBestRunTime.text = "???";
        }

        if (leastDeaths.text.Equals("Zero!"))
        {
            GoldStar.SetActive(true);
        }
        else
        {
            GoldStar.SetActive(false);
        }
    }
    #endregion
    #region ControllerSupport
    /// <summary>
    /// Saves the toggle state as ControllerMode 1 or 0, which every canvas switch reads to decide
    /// whether to move focus. Turning it on also focuses the active "First"-tagged object at once,
    /// so a gamepad has a selection without waiting for the next screen change.
    /// </summary>
    public void toggleController()
    {
        UnityEngine.Debug.Log("Controller Mode Switch");
        if (controllerOn.isOn == true)
        {
            UnityEngine.GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.EventSystem>().SetSelectedGameObject(UnityEngine.GameObject.FindGameObjectWithTag("First"));
            UnityEngine.PlayerPrefs.SetInt("ControllerMode", 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt("ControllerMode", 0);
        }

        musicController.GetComponent<MusicController>().soundEffects.PlayOneShot(interaction);
    }
    #endregion

    // Update is called once per frame
    void Update()
    {
        //This changes the values whenever the options menu is changed.
        controllerMode = UnityEngine.PlayerPrefs.GetInt("ControllerMode");
        // Update polls PlayerPrefs every frame rather than waiting for events. A change written
        // anywhere, including by resetData, shows up in these fields by the next frame.
        myMusicLevel = UnityEngine.PlayerPrefs.GetFloat("MusicVolume");

        //Get death counts every tick and set them, easiest way besides making new variables to input best death counts.
        tutorialReached = UnityEngine.PlayerPrefs.GetInt("SavedTutorial");
        // A SavedLevelN flag of exactly 1 counts as cleared. A missing key reads as 0 and counts
        // as not cleared.
        level1Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel1");
        level2Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel2");
        level3Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel3");
        level4Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel4");
        level5Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel5");
        level6Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel6");
        level7Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel7");
        level8Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel8");
        level9Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel9");
        level10Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel10");
        level11Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel11");
        level12Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel12");
        level13Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel13");
        level14Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel14");
        level15Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel15");
        level16Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel16");
        level17Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel17");
        level18Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel18");
        level19Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel19");
        level20Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel20");

        //DLC save data
        level21Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel21");
        // Expansion flags follow the same key pattern, SavedLevel21 through SavedLevel30.
        level22Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel22");
        level23Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel23");
        level24Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel24");
        level25Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel25");
        level26Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel26");
        level27Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel27");
        level28Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel28");
        level29Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel29");
        level30Reached = UnityEngine.PlayerPrefs.GetInt("SavedLevel30");

        // These read the LevelNDeathCount keys, which are separate from the LevelNBestDeath keys
        // behind the stats and deathless checks. GetInt gives 0 for a missing key, so the 999999
        // field initialisers become 0 on the first frame for unplayed levels.
        level1Deaths = UnityEngine.PlayerPrefs.GetInt("Level1DeathCount");
        level2Deaths = UnityEngine.PlayerPrefs.GetInt("Level2DeathCount");
        level3Deaths = UnityEngine.PlayerPrefs.GetInt("Level3DeathCount");
        level4Deaths = UnityEngine.PlayerPrefs.GetInt("Level4DeathCount");
        level5Deaths = UnityEngine.PlayerPrefs.GetInt("Level5DeathCount");
        level6Deaths = UnityEngine.PlayerPrefs.GetInt("Level6DeathCount");
        level7Deaths = UnityEngine.PlayerPrefs.GetInt("Level7DeathCount");
        level8Deaths = UnityEngine.PlayerPrefs.GetInt("Level8DeathCount");
        level9Deaths = UnityEngine.PlayerPrefs.GetInt("Level9DeathCount");
        level10Deaths = UnityEngine.PlayerPrefs.GetInt("Level10DeathCount");
        level11Deaths = UnityEngine.PlayerPrefs.GetInt("Level11DeathCount");
        level12Deaths = UnityEngine.PlayerPrefs.GetInt("Level12DeathCount");
        level13Deaths = UnityEngine.PlayerPrefs.GetInt("Level13DeathCount");
        level14Deaths = UnityEngine.PlayerPrefs.GetInt("Level14DeathCount");
        level15Deaths = UnityEngine.PlayerPrefs.GetInt("Level15DeathCount");
        level16Deaths = UnityEngine.PlayerPrefs.GetInt("Level16DeathCount");
        level17Deaths = UnityEngine.PlayerPrefs.GetInt("Level17DeathCount");
        level18Deaths = UnityEngine.PlayerPrefs.GetInt("Level18DeathCount");
        level19Deaths = UnityEngine.PlayerPrefs.GetInt("Level19DeathCount");
        level20Deaths = UnityEngine.PlayerPrefs.GetInt("Level20DeathCount");

        //DLC deaths
        level20Deaths = UnityEngine.PlayerPrefs.GetInt("Level20DeathCount");
        // Expansion death counts come from the Level21DeathCount to Level30DeathCount keys, read
        // the same way.
        level21Deaths = UnityEngine.PlayerPrefs.GetInt("Level21DeathCount");
        level22Deaths = UnityEngine.PlayerPrefs.GetInt("Level22DeathCount");
        level23Deaths = UnityEngine.PlayerPrefs.GetInt("Level23DeathCount");
        level24Deaths = UnityEngine.PlayerPrefs.GetInt("Level24DeathCount");
        level25Deaths = UnityEngine.PlayerPrefs.GetInt("Level25DeathCount");
        level26Deaths = UnityEngine.PlayerPrefs.GetInt("Level26DeathCount");
        level27Deaths = UnityEngine.PlayerPrefs.GetInt("Level27DeathCount");
        level28Deaths = UnityEngine.PlayerPrefs.GetInt("Level28DeathCount");
        level29Deaths = UnityEngine.PlayerPrefs.GetInt("Level29DeathCount");
        level30Deaths = UnityEngine.PlayerPrefs.GetInt("Level30DeathCount");

        //Show congrats.
        if (UnityEngine.PlayerPrefs.GetInt("Level1BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level2BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level3BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level4BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level5BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level6BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level7BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level8BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level9BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level10BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level11BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level12BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level13BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level14BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level15BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level16BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level17BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level18BestDeath") == 0 &&
                UnityEngine.PlayerPrefs.GetInt("Level19BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("Level20BestDeath") == 0 && UnityEngine.PlayerPrefs.GetInt("SavedLevel20") == 1)
        {
            // congrats is only switched on here, never off. resetData turns it off, and after its
            // DeleteAll this condition fails because SavedLevel20 reads 0.
            congrats.SetActive(true);
        }

        // While a load coroutine runs, newVolumePref falls by deltaTime/10 each frame, 0.1 per
        // second. The > 0 test comes before the subtraction, so the last step can leave it
        // slightly below 0, after which the ramp stops.
        if (loadingLevel == true)
        {
            if (newVolumePref > 0)
            {
                newVolumePref = newVolumePref - (UnityEngine.Time.deltaTime / 10);
                // The lowered value is written to MusicVolume every frame. The load coroutine
                // writes savedVolumePref back before changing scene.
                UnityEngine.PlayerPrefs.SetFloat("MusicVolume", newVolumePref);
            }
        }

        // Unlocking is a chain: clearing level N unlocks button N+1, so SavedLevel4 = 1 swaps
        // button5 from locked to unlocked. The rule only ever unlocks, which is why resetData
        // relocks the buttons itself.
        if (level1Reached == 1)
        {
            button2unlocked.SetActive(true);
            button2locked.SetActive(false);
        }
        if (level2Reached == 1)
        {
            button3unlocked.SetActive(true);
            button3locked.SetActive(false);
        }
        if (level3Reached == 1)
        {
            button4unlocked.SetActive(true);
            button4locked.SetActive(false);
        }
        if (level4Reached == 1)
        {
            button5unlocked.SetActive(true);
            button5locked.SetActive(false);
        }
        if (level5Reached == 1)
        {
            button6unlocked.SetActive(true);
            button6locked.SetActive(false);
        }
        if (level6Reached == 1)
        {
            button7unlocked.SetActive(true);
            button7locked.SetActive(false);
        }
        if (level7Reached == 1)
        {
            button8unlocked.SetActive(true);
            button8locked.SetActive(false);
        }
        if (level8Reached == 1)
        {
            button9unlocked.SetActive(true);
            button9locked.SetActive(false);
        }
        if (level9Reached == 1)
        {
            button10unlocked.SetActive(true);
            button10locked.SetActive(false);
        }
        if (level10Reached == 1)
        {
            button11unlocked.SetActive(true);
            button11locked.SetActive(false);
        }
        if (level11Reached == 1)
        {
            button12unlocked.SetActive(true);
            button12locked.SetActive(false);
        }
        if (level12Reached == 1)
        {
            button13unlocked.SetActive(true);
            button13locked.SetActive(false);
        }
        if (level13Reached == 1)
        {
            button14unlocked.SetActive(true);
            button14locked.SetActive(false);
        }
        if (level14Reached == 1)
        {
            button15unlocked.SetActive(true);
            button15locked.SetActive(false);
        }
        if (level15Reached == 1)
        {
            button16unlocked.SetActive(true);
            button16locked.SetActive(false);
        }
        if (level16Reached == 1)
        {
            button17unlocked.SetActive(true);
            button17locked.SetActive(false);
        }
        if (level17Reached == 1)
        {
            button18unlocked.SetActive(true);
            button18locked.SetActive(false);
        }
        if (level18Reached == 1)
        {
            button19unlocked.SetActive(true);
            button19locked.SetActive(false);
        }
        if (level19Reached == 1)
        {
            button20unlocked.SetActive(true);
            button20locked.SetActive(false);
        }

        //Level 21 is different because the game added level 20 as a logic roadblock pretty late.
        if (level21Reached == 1)
        {
            // Same chain for the expansion, with level 21 unlocking button 22 and level 29
            // unlocking button 30.
            button22unlocked.SetActive(true);
            button22locked.SetActive(false);
        }
        if (level22Reached == 1)
        {
            button23unlocked.SetActive(true);
            button23locked.SetActive(false);
        }
        if (level23Reached == 1)
        {
            button24unlocked.SetActive(true);
            button24locked.SetActive(false);
        }
        if (level24Reached == 1)
        {
            button25unlocked.SetActive(true);
            button25locked.SetActive(false);
        }
        if (level25Reached == 1)
        {
            button26unlocked.SetActive(true);
            button26locked.SetActive(false);
        }
        if (level26Reached == 1)
        {
            button27unlocked.SetActive(true);
            button27locked.SetActive(false);
        }
        if (level27Reached == 1)
        {
            button28unlocked.SetActive(true);
            button28locked.SetActive(false);
        }
        if (level28Reached == 1)
        {
            button29unlocked.SetActive(true);
            button29locked.SetActive(false);
        }
        if (level29Reached == 1)
        {
            button30unlocked.SetActive(true);
            button30locked.SetActive(false);
        }

        // levelInfo mirrors selectedLevel every frame, so the select, back and reset methods only
        // need to change the string.
        levelInfo.text = selectedLevel;
    }
    #region Variables
    /// <summary>
    /// Copy of the ControllerMode key, refreshed every frame by Update. The handlers read
    /// PlayerPrefs directly instead.
    /// </summary>
    public int controllerMode;
    /// <summary>
    /// The toggle whose state toggleController saves, and which Start switches on from a saved
    /// ControllerMode of 1.
    /// </summary>
    public UnityEngine.UI.Toggle controllerOn;

    /// <summary>
    /// Best-time text of the stats panel. It shows the LevelNBestTime string for a cleared level
    /// and "???" otherwise.
    /// </summary>
    public UnityEngine.UI.Text myBestRunTime;

    /// <summary>
    /// Set false in Start and true when a load coroutine begins.
    /// </summary>
    public bool loadingGame;
    /// <summary>
    /// MusicVolume as Update reads it each frame, including the lowered values during a load ramp.
    /// </summary>
    public float myMusicLevel;
    /// <summary>
    /// Replaced by the prompt in Start. Until then it matches no branch of PlaySelectedLevel.
    /// </summary>
    public string selectedLevel = "No level selected";
    /// <summary>
    /// Clip that Start switches backgroundMusic to for both win screens and whenever Choir is 1.
    /// </summary>
    public UnityEngine.AudioClip winningBGMusic;
    public UnityEngine.AudioClip labLoop;
    /// <summary>
    /// Message Start picks after a main-campaign win, depending on the twenty-level deathless
    /// check.
    /// </summary>
    public TMPro.TextMeshProUGUI congratsText;
    public TMPro.TextMeshProUGUI congratsTextExpansion;
    public UnityEngine.GameObject congratsUI;
    public UnityEngine.GameObject congratsUIexpansion;
    /// <summary>
    /// Faded out by FadeWinUI before build index 0 is loaded.
    /// </summary>
    public UnityEngine.GameObject winUI;
    /// <summary>
    /// Switched on by Update once all twenty main levels have 0-death bests and level 20 is saved.
    /// Only resetData switches it off.
    /// </summary>
    public UnityEngine.GameObject congrats;
    /// <summary>
    /// Prompt that PlaySelectedLevel shows on a first play of level 1. The fades and
    /// BackButtonTutorial hide it.
    /// </summary>
    public UnityEngine.GameObject askTutorial;
    /// <summary>
    /// Difficulty label set directly by each select handler, and reset to "???" by the locked
    /// handlers and resetData.
    /// </summary>
    public UnityEngine.UI.Text difficulty;
    /// <summary>
    /// Sprite shown for locked levels and after a reset.
    /// </summary>
    public UnityEngine.Sprite locked;
    /// <summary>
    /// Star shown only while leastDeaths reads "Zero!".
    /// </summary>
    public UnityEngine.GameObject GoldStar;
    /// <summary>
    /// Overlay animated by Flash during a reset. It needs a CanvasGroup, as do winUI, askTutorial,
    /// mainUI and MainCanvas, because the fades call GetComponent&lt;CanvasGroup&gt; on them.
    /// </summary>
    public UnityEngine.GameObject FlashUI;
    public UnityEngine.AudioClip resetDataConfirm;
    /// <summary>
    /// Faded out by FadeUI before a level load, and set back to full alpha by Flash.
    /// </summary>
    public UnityEngine.GameObject mainUI;

    /// <summary>
    /// Best-death text of the stats panel. It is also compared with "Zero!" to decide the gold
    /// star.
    /// </summary>
    public UnityEngine.UI.Text leastDeaths;
    public UnityEngine.UI.Text leastDeathsExpansion;
    /// <summary>
    /// Image whose sprite the select handlers set to imageN or to locked.
    /// </summary>
    public UnityEngine.UI.Image levelImage;
    /// <summary>
    /// image1 through image30 are per-level preview sprites, each assigned only by the matching
    /// SelectLevel handler.
    /// </summary>
    public UnityEngine.Sprite image1;
    public UnityEngine.Sprite image2;
    public UnityEngine.Sprite image3;
    public UnityEngine.Sprite image4;
    public UnityEngine.Sprite image5;
    public UnityEngine.Sprite image6;
    public UnityEngine.Sprite image7;
    public UnityEngine.Sprite image8;
    public UnityEngine.Sprite image9;
    public UnityEngine.Sprite image10;
    public UnityEngine.Sprite image11;
    public UnityEngine.Sprite image12;
    public UnityEngine.Sprite image13;
    public UnityEngine.Sprite image14;
    public UnityEngine.Sprite image15;
    public UnityEngine.Sprite image16;
    public UnityEngine.Sprite image17;
    public UnityEngine.Sprite image18;
    public UnityEngine.Sprite image19;
    public UnityEngine.Sprite image20;
    public UnityEngine.Sprite image21;
    public UnityEngine.Sprite image22;
    public UnityEngine.Sprite image23;
    public UnityEngine.Sprite image24;
    public UnityEngine.Sprite image25;
    public UnityEngine.Sprite image26;
    public UnityEngine.Sprite image27;
    public UnityEngine.Sprite image28;
    public UnityEngine.Sprite image29;
    public UnityEngine.Sprite image30;
    /// <summary>
    /// Swapped with resetTextOriginal by Flash, and swapped back by BackReset.
    /// </summary>
    public UnityEngine.GameObject resetText;
    public UnityEngine.GameObject resetTextOriginal;

    /// <summary>
    /// AudioSource that Start restarts with winningBGMusic on a win or when Choir is 1.
    /// </summary>
    public UnityEngine.AudioSource backgroundMusic;
    public UnityEngine.AudioClip tutorialMusic;

    /// <summary>
    /// Every click sound goes through
    /// musicController.GetComponent&lt;MusicController&gt;().soundEffects. This object must carry a
    /// MusicController with soundEffects set, or each handler throws at that call.
    /// </summary>
    public UnityEngine.GameObject musicController;
    public UnityEngine.UI.Slider sensitivitySlider;

    /// <summary>
    /// Each numbered level from 2 to 20 and 22 to 30 has a locked and an unlocked GameObject.
    /// Update and resetData each activate exactly one object of a pair.
    /// </summary>
    public UnityEngine.GameObject button1;
    public UnityEngine.GameObject button1locked;
    public UnityEngine.GameObject button1unlocked;
    public UnityEngine.GameObject button2locked;
    public UnityEngine.GameObject button2unlocked;
    public UnityEngine.GameObject button3locked;
    public UnityEngine.GameObject button3unlocked;
    public UnityEngine.GameObject button4locked;
    public UnityEngine.GameObject button4unlocked;
    public UnityEngine.GameObject button5locked;
    public UnityEngine.GameObject button5unlocked;
    public UnityEngine.GameObject button6locked;
    public UnityEngine.GameObject button6unlocked;
    public UnityEngine.GameObject button7locked;
    public UnityEngine.GameObject button7unlocked;
    public UnityEngine.GameObject button8locked;
    public UnityEngine.GameObject button8unlocked;
    public UnityEngine.GameObject button9locked;
    public UnityEngine.GameObject button9unlocked;
    public UnityEngine.GameObject button10locked;
    public UnityEngine.GameObject button10unlocked;
    public UnityEngine.GameObject button11locked;
    public UnityEngine.GameObject button11unlocked;
    public UnityEngine.GameObject button12locked;
    public UnityEngine.GameObject button12unlocked;
    public UnityEngine.GameObject button13locked;
    public UnityEngine.GameObject button13unlocked;
    public UnityEngine.GameObject button14locked;
    public UnityEngine.GameObject button14unlocked;
    public UnityEngine.GameObject button15locked;
    public UnityEngine.GameObject button15unlocked;
    public UnityEngine.GameObject button16locked;
    public UnityEngine.GameObject button16unlocked;
    public UnityEngine.GameObject button17locked;
    public UnityEngine.GameObject button17unlocked;
    public UnityEngine.GameObject button18locked;
    public UnityEngine.GameObject button18unlocked;
    public UnityEngine.GameObject button19locked;
    public UnityEngine.GameObject button19unlocked;
    public UnityEngine.GameObject button20locked;
    public UnityEngine.GameObject button20unlocked;

    /// <summary>
    /// Among these fields, button 21 exists only in its unlocked form, matching the expansion
    /// unlock chain, which starts at button 22.
    /// </summary>
    public UnityEngine.GameObject button21unlocked;
    public UnityEngine.GameObject button22locked;
    public UnityEngine.GameObject button22unlocked;
    public UnityEngine.GameObject button23locked;
    public UnityEngine.GameObject button23unlocked;
    public UnityEngine.GameObject button24locked;
    public UnityEngine.GameObject button24unlocked;
    public UnityEngine.GameObject button25locked;
    public UnityEngine.GameObject button25unlocked;
    public UnityEngine.GameObject button26locked;
    public UnityEngine.GameObject button26unlocked;
    public UnityEngine.GameObject button27locked;
    public UnityEngine.GameObject button27unlocked;
    public UnityEngine.GameObject button28locked;
    public UnityEngine.GameObject button28unlocked;
    public UnityEngine.GameObject button29locked;
    public UnityEngine.GameObject button29unlocked;
    public UnityEngine.GameObject button30locked;
    public UnityEngine.GameObject button30unlocked;

    /// <summary>
    /// savedVolumePref holds the player's music volume during a load. newVolumePref is the value
    /// Update ramps down and writes to MusicVolume.
    /// </summary>
    public float savedVolumePref;
    public float newVolumePref;
    //Death Stats
    public int level1Deaths = 999999;
    public int level2Deaths = 999999;
    public int level3Deaths = 999999;
    public int level4Deaths = 999999;
    public int level5Deaths = 999999;
    public int level6Deaths = 999999;
    public int level7Deaths = 999999;
    public int level8Deaths = 999999;
    public int level9Deaths = 999999;
    public int level10Deaths = 999999;
    public int level11Deaths = 999999;
    public int level12Deaths = 999999;
    public int level13Deaths = 999999;
    public int level14Deaths = 999999;
    public int level15Deaths = 999999;
    public int level16Deaths = 999999;
    public int level17Deaths = 999999;
    public int level18Deaths = 999999;
    public int level19Deaths = 999999;
    public int level20Deaths = 999999;

    //DLC deaths
    public int level21Deaths = 999999;
    public int level22Deaths = 999999;
    public int level23Deaths = 999999;
    public int level24Deaths = 999999;
    public int level25Deaths = 999999;
    public int level26Deaths = 999999;
    public int level27Deaths = 999999;
    public int level28Deaths = 999999;
    public int level29Deaths = 999999;
    public int level30Deaths = 999999;

    /// <summary>
    /// While true, Update ramps the music volume down. The load coroutines set it before their
    /// 4-second wait and clear it after.
    /// </summary>
    public bool loadingLevel;
    /// <summary>
    /// Text that Update overwrites with selectedLevel every frame.
    /// </summary>
    public UnityEngine.UI.Text levelInfo;

    /// <summary>
    /// Cached SavedTutorial and SavedLevelN flags, refreshed by Update each frame. A value of 1
    /// means cleared and drives the unlock chain.
    /// </summary>
    public int tutorialReached = 0;
    public int level1Reached = 0;
    public int level2Reached = 0;
    public int level3Reached = 0;
    public int level4Reached = 0;
    public int level5Reached = 0;
    public int level6Reached = 0;
    public int level7Reached = 0;
    public int level8Reached = 0;
    public int level9Reached = 0;
    public int level10Reached = 0;
    public int level11Reached = 0;
    public int level12Reached = 0;
    public int level13Reached = 0;
    public int level14Reached = 0;
    public int level15Reached = 0;
    public int level16Reached = 0;
    public int level17Reached = 0;
    public int level18Reached = 0;
    public int level19Reached = 0;
    public int level20Reached = 0;
    /// <summary>
    /// Hold the music, effect and sensitivity settings across resetData's DeleteAll.
    /// </summary>
    public float previousMVolume;
    public float previousSEVolume;
    public float previousSens;

    //DLC save
    public int level21Reached;
    public int level22Reached;
    public int level23Reached;
    public int level24Reached;
    public int level25Reached;
    public int level26Reached;
    public int level27Reached;
    public int level28Reached;
    public int level29Reached;
    public int level30Reached;

    //Canvases
    public UnityEngine.GameObject MainCanvas;
    public UnityEngine.GameObject playCanvas;
    public UnityEngine.GameObject regularCanvas;
    public UnityEngine.GameObject expansionCanvas;
    public UnityEngine.GameObject expansionExplanationCanvas;
    public UnityEngine.GameObject HowToPlayCanvas;
    public UnityEngine.GameObject OptionsCanvas;
    public UnityEngine.GameObject ResetCanvas;

    //Tutorial pages
    public UnityEngine.GameObject actualFirst;
    public UnityEngine.GameObject first;
    public UnityEngine.GameObject second;
    public UnityEngine.GameObject third;
    public UnityEngine.GameObject fourth;
    public UnityEngine.GameObject fifth;
    public UnityEngine.GameObject sixth;
    public UnityEngine.GameObject seventh;
    public UnityEngine.GameObject eighth;
    public UnityEngine.GameObject ninth;
    public UnityEngine.GameObject tenth;

    /// <summary>
    /// Shown by ViewExpansion when level 30 is saved, and hidden by ViewRegular and resetData.
    /// </summary>
    public UnityEngine.GameObject congratsExpansion;
    /// <summary>
    /// interaction is the normal click, playSound marks a level launch, and errorSound marks an
    /// attempt on a locked level.
    /// </summary>
    public UnityEngine.AudioClip interaction;
    public UnityEngine.AudioClip playSound;
    public UnityEngine.AudioClip errorSound;

    /// <summary>
    /// Page pointer for NextButton, valid from 1 to 11. BackButtonTutorial resets it to 1.
    /// </summary>
    public int count = 1;
    #endregion
}
