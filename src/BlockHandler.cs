/*
 * Runs one level's rules from the object whose colliders touch tagged blocks. The trigger handlers
 * switch on the other collider's tag to change the controller's speeds, teleport the player, count
 * coins, start timed effects or end the run. Coroutines for those effects share flags with the
 * handlers (inSlugBlock, inCautionBlock, the static isDead) and act on them when their waits end.
 * checkLevel turns the scene's build index into a level name, which picks the coin goal, the
 * PlayerPrefs key prefix and the HUD coin text. Update unlocks Steam achievements, runs the timer,
 * toggles pause and reapplies settings. Start resets run state and seeds the best-result keys that
 * checkWin compares against.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.EventSystems;
using Steamworks;

/// <summary>
/// Its trigger callbacks only fire for colliders on the same object. Start replaces soundSource
/// with the AudioSource on this object, so that object must carry one. The inspector references to
/// the player, HUD, panels and clips must all be filled in. Nearly every handler dereferences them
/// without a null check.
/// </summary>
public class BlockHandler : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads; Start sets it back to false for each new run. Each
    /// losing path sets it true. It is read in three places: the caution countdown skips a second
    /// loss, a red block skips a second death, and Escape refuses to open the pause menu.
    /// </summary>
    public static bool isDead = false;
    /// <summary>
    /// Rewritten on every checkLevel call and returned from it. The starting text only lasts until
    /// the first call, which happens inside the first Update at the latest.
    /// </summary>
    public static string currentLevel = "null";
    /// <summary>
    /// Coins collected in the current run. Each Coin trigger adds one, and Start resets it to zero
    /// because a static would otherwise carry the count into the next scene. checkWin compares it
    /// against a per-level threshold, and Update shows it against the level's goal.
    /// </summary>
    public static int totalCoins = 0;
    /// <summary>
    /// Shared out-buffer for TestSteamAchievement. It only holds the state of the achievement
    /// queried most recently, so UnlockSteamAchievement must query before it reads this field.
    /// </summary>
    private bool unlocked;
    /// <summary>
    /// One latch per achievement, so Update asks Steam at most once per achievement for this
    /// component's lifetime. They start false in every newly loaded scene, so each scene asks again
    /// once. The unlocked check in UnlockSteamAchievement then skips setting and storing an
    /// achievement Steam already reports as unlocked.
    /// </summary>
    private bool ach_firstSteps;
    private bool ach_inTheWorks;
    private bool ach_makingProgress;
    private bool ach_showingSomeSkill;
    private bool ach_platformPro;
    private bool ach_legend;
    private bool ach_bloodBorn;
    private bool ach_goldDigger;
    private bool ach_whatThe;
    public bool gravityActivated;

    public bool hideCursor;
    /// <summary>
    /// Refreshed with the death count every frame in Update. The cause-of-death text next to it is
    /// written only by the caution-countdown loss and the ScreamBarrier loss. A red-block loss
    /// leaves whatever text was there before.
    /// </summary>
    public TextMeshProUGUI deathUI_totalDeaths;
    public TextMeshProUGUI deathUI_causeOfDeath;
    public TextMeshProUGUI winUI_time;
    public TextMeshProUGUI winUI_totalDeaths;
    /// <summary>
    /// Activated only when a win happens with zero deaths counted. It is never deactivated in this
    /// class, so the scene's initial state decides whether it starts hidden.
    /// </summary>
    public GameObject winUI_Award;
    public TextMeshProUGUI mainUI_totalDeaths;
    /// <summary>
    /// While the timer runs, Update rewrites this text every frame. On a win, this exact text is
    /// what gets saved as the level's best-time string and copied into the win panel's time line.
    /// </summary>
    public TextMeshProUGUI mainUI_timer;
    /// <summary>
    /// Shows the caution countdown. It needs an Animation component holding a clip named "Text
    /// Animation", which CautionBlockEffect restarts on each countdown.
    /// </summary>
    public TextMeshProUGUI mainUI_cautionBlock;
    /// <summary>
    /// Shown when the player touches a win block without enough coins. Leaving any WinBlock hides
    /// it again.
    /// </summary>
    public GameObject mainUI_missingCoins;
    public TextMeshProUGUI mainUI_totalCoins;
    /// <summary>
    /// Whole minutes and seconds-within-the-minute of the current run, set each frame while the
    /// timer runs. currentSeconds keeps its fractional part. checkWin stores both as the run's
    /// time, and Update stops the timer once both pass 58.
    /// </summary>
    public float currentMinutes;
    public float currentSeconds;
    /// <summary>
    /// Time.time captured in Start, so elapsed time is measured from this scene's start, not from
    /// application launch. Time.time is scaled time, so it stops advancing while timeScale is 0
    /// during pause.
    /// </summary>
    private float startTime;
    /// <summary>
    /// Once true, Update no longer rewrites the timer text or the current minutes and seconds. Each
    /// successful win sets it, and so does the one-hour cap in Update. Only Start clears it.
    /// </summary>
    public bool timerStop;
    /// <summary>
    /// Copied each frame from the player's CharacterController; nothing in this class reads it
    /// back.
    /// </summary>
    public Vector3 velocity;
    /// <summary>
    /// Destination of the tutorial fall barrier; respawnPoint2 below is the destination of the
    /// tutorial red block. Neither teleport counts a death.
    /// </summary>
    public Transform respawnPointFall;
    /// <summary>
    /// Guards the WinBlock and DeathBlock handlers: while true, they only log. checkWin sets it in
    /// the Level19 to Level30 branches, and Start clears it.
    /// </summary>
    public bool isWin;
    public Transform respawnPoint2;
    public AudioClip tutorialDing;
    /// <summary>
    /// Needs an Animation component with a clip named "Tutorial". Each tutorial trigger stops and
    /// restarts that clip after setting tutorialText.
    /// </summary>
    public GameObject animationUI;
    public TextMeshProUGUI tutorialText;
    /// <summary>
    /// Reset to 3 whenever the caution countdown finishes in the tutorial, in a loss or after a
    /// timely exit. The countdown itself waits three fixed one-second steps.
    /// </summary>
    public float cautionBlockTime = 3f;
    public AudioClip perfectWin;
    public AudioClip interactionSound;
    /// <summary>
    /// The two panels inside the pause UI: optionsButton and backButton swap which one is active.
    /// pauseUI is the container that Escape and resumeGame show and hide.
    /// </summary>
    public GameObject pauseMenu;
    public GameObject optionsMenu;
    public GameObject playerElevator;
    public GameObject pauseUI;
    /// <summary>
    /// Set on every successful win. While true, Escape cannot open the pause menu over the win
    /// panel.
    /// </summary>
    public bool showWin;
    /// <summary>
    /// Pause state toggled by Escape or joystick button 7 and cleared by resumeGame. It is not
    /// reset in Start, so it depends on resumeGame or the toggle having run before a scene change.
    /// </summary>
    public bool paused;
    /// <summary>
    /// Start and the loss and win paths mute through this array. Update refetches it by the
    /// "BackgroundMusic" tag every frame, so the inspector contents matter only for Start, which
    /// runs before the first Update.
    /// </summary>
    public GameObject[] backgroundMusics;
    /// <summary>
    /// Both arrays are refilled every frame in Update by the "EffectsMusic" and "Player" tags.
    /// Their AudioSource volumes are then set from the EffectVolume preference.
    /// </summary>
    public GameObject[] effectsMusics;
    public GameObject[] playerVolume;

    /// <summary>
    /// inSlugBlock is true while the player is inside a slug block. slugBlockCounterRunning is true
    /// while the speed-recovery countdown runs. Together they keep just one recovery coroutine
    /// alive and keep the slowed sound from replaying during recovery.
    /// </summary>
    public bool inSlugBlock;
    public bool slugBlockCounterRunning;
    /// <summary>
    /// A per-frame copy of DeathCounter.totalDeaths, made at the end of Update.
    /// </summary>
    public int TotalDeathsCounter;
    public GameObject mainUI;
    public GameObject winUI;
    public GameObject loseUI;
    public int test;
    /// <summary>
    /// The trigger handlers and coroutines write the controller's public m_WalkSpeed, m_RunSpeed,
    /// m_JumpSpeed and m_MoveDir directly. Disabling the component is how the loss, win and pause
    /// paths take control away from the player.
    /// </summary>
    public FirstPersonController player;
    public Transform playerTransform;
    /// <summary>
    /// Fixed teleport destinations shared by every TopBlock and every DownBlock in the scene,
    /// whichever block was touched.
    /// </summary>
    public Transform topBlock;
    public Transform downBlock;
    /// <summary>
    /// Where the tutorial puts the player after a caution countdown runs out while the player is
    /// still on yellow.
    /// </summary>
    public Transform respawnPoint;
    /// <summary>
    /// Start overwrites the inspector value with GetComponent&lt;AudioSource&gt;(). Every one-shot
    /// in this class goes through it at the EffectVolume preference.
    /// </summary>
    public AudioSource soundSource;
    /// <summary>
    /// Its volume is set to 0 by the caution loss, the red-block loss and every win. Nothing in
    /// this class raises it again.
    /// </summary>
    public AudioSource backgroundMusic;
    public AudioClip fadeBlockIn;
    public AudioClip fadeBlockOut;
    public AudioClip breakBoxReturn;
    public AudioClip jumpNoise;
    public AudioClip scream;
    public AudioClip winSound;
    public AudioClip wooshUp;
    public AudioClip wooshDown;
    public AudioClip splat;
    public AudioClip warning;
    public AudioClip slowed;
    public AudioClip speeded;
    public AudioClip step;
    public AudioClip shatter;
    public AudioClip coinPickup;
    public AudioClip errorSound;
    public AudioClip loseSFX;
    public AudioClip gravityBlockSFX;

    /// <summary>
    /// Speed recovery after a slug block, started from OnTriggerExit. After three one-second waits
    /// it checks inSlugBlock. If the player is back inside, it starts a fresh copy and ends,
    /// leaving the running flag true. Otherwise it restores walk and run speed to 4 and plays the
    /// speeded sound. Example: leave at t=0, re-enter at t=2 and stay; at t=3 a new three-second
    /// cycle begins. Each further cycle repeats until a check finds the player outside.
    /// </summary>
    IEnumerator SlugBlockEffect()
    {
        // Set before the first wait. This makes OnTriggerExit skip a second copy and
        // OnTriggerEnter skip the slowed sound until recovery ends.
        slugBlockCounterRunning = true;
        Debug.Log("3");
        yield return new WaitForSeconds(1);
        Debug.Log("2");
        yield return new WaitForSeconds(1);
        Debug.Log("1");
        yield return new WaitForSeconds(1);

        // Only the state at the end of the three seconds counts. Leaving and re-entering inside
        // the window behaves as if the player never left.
        if (inSlugBlock == true){
            Debug.Log("Still in slug block, restarting counter");
            StartCoroutine(SlugBlockEffect());
        } else{
            slugBlockCounterRunning = false;
            // The restored speeds are fixed values, not the values the controller had before the
            // slug block.
            player.m_WalkSpeed = 4;
            player.m_RunSpeed = 4;
            soundSource.PlayOneShot(speeded, PlayerPrefs.GetFloat("EffectVolume"));
            Debug.Log("You gain your speed back.");
        }
    }

    /// <summary>
    /// inCautionBlock is true after touching any caution block and cleared when leaving any one of
    /// them. cautionRunning keeps overlapping yellow blocks down to one countdown. inJumpBlock
    /// mirrors the jump-block state set in the trigger handlers.
    /// </summary>
    public bool inCautionBlock;
    public bool cautionRunning;
    public bool inJumpBlock;
    /// <summary>
    /// Three-second caution countdown. Each of the three steps plays the warning, rewrites the HUD
    /// text and waits one second. After the last wait the outcome follows the flags: nothing if the
    /// player already died, a respawn in the tutorial, a full loss elsewhere if the player is still
    /// on yellow, and a quiet reset if the player got off in time. Because WaitForSeconds uses
    /// scaled time, pausing freezes the countdown too.
    /// </summary>
    IEnumerator CautionBlockEffect()
    {
        cautionRunning = true;
        soundSource.PlayOneShot(warning, PlayerPrefs.GetFloat("EffectVolume"));
        // Stopping first makes Play restart the clip from the beginning, even if a previous
        // countdown's animation is still running.
        mainUI_cautionBlock.GetComponent<Animation>().Stop();
        mainUI_cautionBlock.GetComponent<Animation>().Play("Text Animation");
        mainUI_cautionBlock.text = "Get off in: 3";
        Debug.Log("3");
        yield return new WaitForSeconds(1);
        soundSource.PlayOneShot(warning, PlayerPrefs.GetFloat("EffectVolume"));
        mainUI_cautionBlock.text = "Get off in: 2";
        Debug.Log("2");
        yield return new WaitForSeconds(1);
        mainUI_cautionBlock.text = "Get off in: 1";
        soundSource.PlayOneShot(warning, PlayerPrefs.GetFloat("EffectVolume"));
        Debug.Log("1");
        yield return new WaitForSeconds(1);

        // Checked first, so a loss from another block during the countdown neither counts a second
        // death nor plays a second loss sequence. This branch leaves cautionRunning and the HUD
        // text unchanged.
        if (isDead == true){
            Debug.Log("Already dead");
        } else if(inCautionBlock == true){
            // In the tutorial a countdown that runs out is not a loss. The player is teleported to
            // respawnPoint with the timer, coins and death count untouched.
            if (checkLevel().Equals("Tutorial")){
                Debug.Log("Respawning...");
                mainUI_cautionBlock.text = "";
                cautionRunning = false;
                cautionBlockTime = 3;
                soundSource.PlayOneShot(wooshUp, PlayerPrefs.GetFloat("EffectVolume"));
                playerTransform.position = respawnPoint.position;
            } else{
                // Loss sequence, the same steps the red-block path takes: mute the tagged music,
                // count a death, free and show the cursor so the loss panel's buttons can be
                // clicked, and disable the controller. It then hides the HUD, fades in the loss
                // panel and plays the loss sound.
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                isDead = true;
                // DeathCounter.totalDeaths is a static counter kept in the DeathCounter class.
                // Start here does not reset it, so it keeps growing across scene reloads within
                // one run of the program.
                DeathCounter.totalDeaths = DeathCounter.totalDeaths + 1;
                Debug.Log("You lose!");
                deathUI_causeOfDeath.text = "Yellow means caution! Once you touch it, you have three seconds to get off of any yellow, otherwise you'll instantly lose!";
                cautionRunning = false;
                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                cautionBlockTime = 3;
                StartCoroutine(DisplayLoss());
                soundSource.PlayOneShot(loseSFX, PlayerPrefs.GetFloat("EffectVolume"));
                // In controller mode, the first active object tagged "First" becomes the selected
                // UI element, so a gamepad can navigate the loss panel at once. This needs an
                // object named exactly "EventSystem" carrying an EventSystem component.
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }
            }
        } else {
            Debug.Log("You made it out of the caution block in time.");
            cautionBlockTime = 3;
            mainUI_cautionBlock.text = "";
            cautionRunning = false;
        }
    }

    /// <summary>
    /// Sound timing for a break block only. The step sound plays on contact, the shatter sound
    /// after 0.8 s, and the return sound 5 s later. The block itself is handled by its
    /// BreakBlockDetector, so changing these waits does not change when the block disappears.
    /// </summary>
    IEnumerator BreakBlockEffect(){
        yield return new WaitForSeconds(0.8f);
        soundSource.PlayOneShot(shatter, PlayerPrefs.GetFloat("EffectVolume"));
        Debug.Log("The break block shattered!");
        yield return new WaitForSeconds(5);
        Debug.Log("The break block reappeared.");
        soundSource.PlayOneShot(breakBoxReturn, PlayerPrefs.GetFloat("EffectVolume"));
    }

    /// <summary>
    /// Fades the loss panel in by setting its CanvasGroup alpha from 0.1 to 1 in steps of 0.1, 0.05
    /// s apart. Full opacity comes about 0.45 s after the panel turns on. The panel needs a
    /// CanvasGroup, and the closing two-second wait is followed by no further step.
    /// </summary>
    IEnumerator DisplayLoss(){
        loseUI.SetActive(true);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.1f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.2f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.3f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.4f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.5f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.6f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.7f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.8f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 0.9f;
        yield return new WaitForSeconds(0.05f);
        loseUI.GetComponent<CanvasGroup>().alpha = 1f;
        yield return new WaitForSeconds(2);
    }

    /// <summary>
    /// Same fade as DisplayLoss, applied to the win panel: alpha 0.1 to 1 in 0.05-second steps, so
    /// the panel is opaque after about 0.45 s. The panel must carry a CanvasGroup.
    /// </summary>
    IEnumerator DisplayWin(){
        winUI.SetActive(true);
        winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
        yield return new WaitForSeconds(0.05f);
        winUI.GetComponent<CanvasGroup>().alpha = 1f;
        yield return new WaitForSeconds(2);
    }

    /// <summary>
    /// Awake runs before Start. Deactivating the object here when Steam is not initialized means
    /// Start, Update and the trigger handlers never run for this object.
    /// </summary>
    void Awake()
    {
        if (!SteamManager.Initialized)
        {
            gameObject.SetActive(false);
            return;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // Timer origin for Update. Elapsed time is Time.time minus this value, so time spent in
        // earlier scenes is excluded.
        startTime = Time.time;
        timerStop = false;
        isWin = false;
        // These statics persist across scene loads, so a retry would otherwise start already dead
        // or with the previous run's coins.
        isDead = false;
        showWin = false;
        totalCoins = 0;

        // For each level whose SavedLevelN flag is unset or 0, its best death count, minutes and
        // seconds are set to 999999. This keeps the best-only-if-lower comparisons in checkWin
        // from being blocked by a missing key, which PlayerPrefs reads as 0. The seeding repeats
        // on every scene start until that level is saved, and the zero-death achievement check in
        // Update sees 999999 for any level still unsaved.
        if (PlayerPrefs.GetInt("SavedLevel1") == 0){ PlayerPrefs.SetInt("Level1BestDeath", 999999); PlayerPrefs.SetFloat("Level1BestMinutes", 999999); PlayerPrefs.SetFloat("Level1BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel2") == 0){ PlayerPrefs.SetInt("Level2BestDeath", 999999); PlayerPrefs.SetFloat("Level2BestMinutes", 999999); PlayerPrefs.SetFloat("Level2BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel3") == 0){ PlayerPrefs.SetInt("Level3BestDeath", 999999); PlayerPrefs.SetFloat("Level3BestMinutes", 999999); PlayerPrefs.SetFloat("Level3BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel4") == 0){ PlayerPrefs.SetInt("Level4BestDeath", 999999); PlayerPrefs.SetFloat("Level4BestMinutes", 999999); PlayerPrefs.SetFloat("Level4BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel5") == 0){ PlayerPrefs.SetInt("Level5BestDeath", 999999); PlayerPrefs.SetFloat("Level5BestMinutes", 999999); PlayerPrefs.SetFloat("Level5BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel6") == 0){ PlayerPrefs.SetInt("Level6BestDeath", 999999); PlayerPrefs.SetFloat("Level6BestMinutes", 999999); PlayerPrefs.SetFloat("Level6BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel7") == 0){ PlayerPrefs.SetInt("Level7BestDeath", 999999); PlayerPrefs.SetFloat("Level7BestMinutes", 999999); PlayerPrefs.SetFloat("Level7BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel8") == 0){ PlayerPrefs.SetInt("Level8BestDeath", 999999); PlayerPrefs.SetFloat("Level8BestMinutes", 999999); PlayerPrefs.SetFloat("Level8BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel9") == 0){ PlayerPrefs.SetInt("Level9BestDeath", 999999); PlayerPrefs.SetFloat("Level9BestMinutes", 999999); PlayerPrefs.SetFloat("Level9BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel10") == 0){ PlayerPrefs.SetInt("Level10BestDeath", 999999); PlayerPrefs.SetFloat("Level10BestMinutes", 999999); PlayerPrefs.SetFloat("Level10BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel11") == 0){ PlayerPrefs.SetInt("Level11BestDeath", 999999); PlayerPrefs.SetFloat("Level11BestMinutes", 999999); PlayerPrefs.SetFloat("Level11BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel12") == 0){ PlayerPrefs.SetInt("Level12BestDeath", 999999); PlayerPrefs.SetFloat("Level12BestMinutes", 999999); PlayerPrefs.SetFloat("Level12BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel13") == 0){ PlayerPrefs.SetInt("Level13BestDeath", 999999); PlayerPrefs.SetFloat("Level13BestMinutes", 999999); PlayerPrefs.SetFloat("Level13BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel14") == 0){ PlayerPrefs.SetInt("Level14BestDeath", 999999); PlayerPrefs.SetFloat("Level14BestMinutes", 999999); PlayerPrefs.SetFloat("Level14BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel15") == 0){ PlayerPrefs.SetInt("Level15BestDeath", 999999); PlayerPrefs.SetFloat("Level15BestMinutes", 999999); PlayerPrefs.SetFloat("Level15BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel16") == 0){ PlayerPrefs.SetInt("Level16BestDeath", 999999); PlayerPrefs.SetFloat("Level16BestMinutes", 999999); PlayerPrefs.SetFloat("Level16BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel17") == 0){ PlayerPrefs.SetInt("Level17BestDeath", 999999); PlayerPrefs.SetFloat("Level17BestMinutes", 999999); PlayerPrefs.SetFloat("Level17BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel18") == 0){ PlayerPrefs.SetInt("Level18BestDeath", 999999); PlayerPrefs.SetFloat("Level18BestMinutes", 999999); PlayerPrefs.SetFloat("Level18BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel19") == 0){ PlayerPrefs.SetInt("Level19BestDeath", 999999); PlayerPrefs.SetFloat("Level19BestMinutes", 999999); PlayerPrefs.SetFloat("Level19BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel20") == 0){ PlayerPrefs.SetInt("Level20BestDeath", 999999); PlayerPrefs.SetFloat("Level20BestMinutes", 999999); PlayerPrefs.SetFloat("Level20BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel21") == 0){ PlayerPrefs.SetInt("Level21BestDeath", 999999); PlayerPrefs.SetFloat("Level21BestMinutes", 999999); PlayerPrefs.SetFloat("Level21BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel22") == 0){ PlayerPrefs.SetInt("Level22BestDeath", 999999); PlayerPrefs.SetFloat("Level22BestMinutes", 999999); PlayerPrefs.SetFloat("Level22BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel23") == 0){ PlayerPrefs.SetInt("Level23BestDeath", 999999); PlayerPrefs.SetFloat("Level23BestMinutes", 999999); PlayerPrefs.SetFloat("Level23BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel24") == 0){ PlayerPrefs.SetInt("Level24BestDeath", 999999); PlayerPrefs.SetFloat("Level24BestMinutes", 999999); PlayerPrefs.SetFloat("Level24BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel25") == 0){ PlayerPrefs.SetInt("Level25BestDeath", 999999); PlayerPrefs.SetFloat("Level25BestMinutes", 999999); PlayerPrefs.SetFloat("Level25BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel26") == 0){ PlayerPrefs.SetInt("Level26BestDeath", 999999); PlayerPrefs.SetFloat("Level26BestMinutes", 999999); PlayerPrefs.SetFloat("Level26BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel27") == 0){ PlayerPrefs.SetInt("Level27BestDeath", 999999); PlayerPrefs.SetFloat("Level27BestMinutes", 999999); PlayerPrefs.SetFloat("Level27BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel28") == 0){ PlayerPrefs.SetInt("Level28BestDeath", 999999); PlayerPrefs.SetFloat("Level28BestMinutes", 999999); PlayerPrefs.SetFloat("Level28BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel29") == 0){ PlayerPrefs.SetInt("Level29BestDeath", 999999); PlayerPrefs.SetFloat("Level29BestMinutes", 999999); PlayerPrefs.SetFloat("Level29BestSeconds", 999999);}
        if (PlayerPrefs.GetInt("SavedLevel30") == 0){ PlayerPrefs.SetInt("Level30BestDeath", 999999); PlayerPrefs.SetFloat("Level30BestMinutes", 999999); PlayerPrefs.SetFloat("Level30BestSeconds", 999999);}


        // Undoes the muting done by an earlier loss or win. This runs on the inspector array,
        // because Update has not refetched the tagged objects yet.
        for (int i = 0; i < backgroundMusics.Length; i++){
            backgroundMusics[i].GetComponent<AudioSource>().mute = false;
        }

        // Starts the scene fade-in through the FadeController instance, which must already exist
        // when this Start runs.
        FadeController.Instance.FadeIn(0.1f);
        Debug.Log("Game started.");
        // Replaces the inspector reference with this object's own AudioSource. Sounds only play
        // through the intended source from here on.
        soundSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Queries Steam first, because the shared unlocked field still holds the previous
    /// achievement's state until TestSteamAchievement overwrites it. Only when Steam reports the
    /// achievement locked does it set the achievement and call StoreStats to send the change.
    /// </summary>
    public void UnlockSteamAchievement(string ID)
    {
        TestSteamAchievement(ID);
        
        if (unlocked == false){
            SteamUserStats.SetAchievement(ID);
            SteamUserStats.StoreStats();
            
        }
        
    }
    /// <summary>
    /// Writes the queried achievement's unlocked state into the shared field. The call's return
    /// value is ignored.
    /// </summary>
    private void TestSteamAchievement(string ID){ 
        SteamUserStats.GetAchievement(ID, out unlocked);
        
    }

    /// <summary>
    /// Dispatches on the other collider's tag with an if/else chain, so only the first matching tag
    /// acts, and tags not listed do nothing. Loss and win paths disable the controller, which stops
    /// movement but not these callbacks. Red blocks stop them by switching off this object's
    /// colliders.
    /// </summary>
    void OnTriggerEnter(Collider other){
        // Each WinBlock contact reruns checkWin until isWin is set. Without enough coins, that
        // means another error sound and the missing-coins notice on every contact.
        if (other.tag == "WinBlock"){
            if (isWin == false) {
                checkWin();
            } else {
                Debug.Log("Trying to win when you already won");
            }
        } else if (other.tag == "DeathBlock"){
            if (isWin == false){
                
                Collider[] colliders = this.gameObject.GetComponents<Collider>();
                foreach (Collider ownCollider in colliders){
                    ownCollider.enabled = false;
                }
                if (isDead == false){
                    for (int i = 0; i < backgroundMusics.Length; i++){
                        backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                    }

                    // Makes the touched block's mesh visible, so the block that caused the loss
                    // shows even if its renderer started disabled.
                    other.GetComponent<MeshRenderer>().enabled = true;
                    DeathCounter.totalDeaths = DeathCounter.totalDeaths + 1;
                    Cursor.visible = true;
                    player.enabled = false;
                    Cursor.lockState = CursorLockMode.None;
                    backgroundMusic.volume = 0;
                    mainUI.SetActive(false);

                    StartCoroutine(DisplayLoss());
                    soundSource.PlayOneShot(loseSFX, PlayerPrefs.GetFloat("EffectVolume"));
                    isDead = true;

                    if (PlayerPrefs.GetInt("ControllerMode") == 1){
                        GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                    }
                }else{
                    Debug.Log("Already dead.");
                }
            } else {
                Debug.Log("Already won");
            }
            
        } else if (other.tag == "JumpBlock"){
            inJumpBlock = true;
            player.m_JumpSpeed = 14;
            Debug.Log("You touched a jump block.");
        } else if (other.tag == "TopBlock"){
            playerTransform.position = topBlock.position;
            player.m_MoveDir.y = 2;
            soundSource.PlayOneShot(wooshUp, PlayerPrefs.GetFloat("EffectVolume"));
            Debug.Log("You touched a top block.");
        } else if (other.tag == "DownBlock"){
            playerTransform.position = downBlock.position;
            soundSource.PlayOneShot(wooshDown, PlayerPrefs.GetFloat("EffectVolume"));
            Debug.Log("You touched a down block.");
        } else if (other.tag == "SlugBlock"){
            if (slugBlockCounterRunning == false){ soundSource.PlayOneShot(slowed, PlayerPrefs.GetFloat("EffectVolume"));}
                        
            inSlugBlock = true;
                        
            player.m_WalkSpeed = 1;
            player.m_RunSpeed = 1;
        } else if (other.tag == "CautionBlock"){
            if (cautionRunning == false){
                StartCoroutine(CautionBlockEffect());
                inCautionBlock = true;
            } else {
                inCautionBlock = true;
            }
        } else if (other.tag == "BreakBlock"){
            Debug.Log("The break block will shatter in 1 second!");
            soundSource.PlayOneShot(step, PlayerPrefs.GetFloat("EffectVolume"));
            other.GetComponent<BreakBlockDetector>().DestroySelf();
            StartCoroutine(BreakBlockEffect());
        } else if (other.tag == "ScreamBarrier"){
            DeathCounter.totalDeaths = DeathCounter.totalDeaths + 1;
            deathUI_causeOfDeath.text = "I don't think you were surviving that fall...";
            Cursor.visible = true;
            player.enabled = false;
            Cursor.lockState = CursorLockMode.None;
            for (int i = 0; i < backgroundMusics.Length; i++){
                backgroundMusics[i].GetComponent<AudioSource>().mute = true;
            }
            mainUI.SetActive(false);
            
            StartCoroutine(DisplayLoss());
            soundSource.PlayOneShot(loseSFX, PlayerPrefs.GetFloat("EffectVolume"));
            soundSource.PlayOneShot(scream, PlayerPrefs.GetFloat("EffectVolume"));
            isDead = true;
            if (PlayerPrefs.GetInt("ControllerMode") == 1){
                GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
            }
        } else if (other.tag == "DeathBarrierTutorial"){
            Debug.Log("Respawning...");
            soundSource.PlayOneShot(wooshUp, PlayerPrefs.GetFloat("EffectVolume"));
            playerTransform.position = respawnPointFall.position;

        } else if (other.tag == "DeathBlockTutorial"){
            Debug.Log("Respawning...");
            soundSource.PlayOneShot(wooshUp, PlayerPrefs.GetFloat("EffectVolume"));
            playerTransform.position = respawnPoint2.position;

        } else if (other.tag == "Elevator"){
            Debug.Log("Entered elevator");
            playerTransform.transform.parent = other.gameObject.transform;
        } else if (other.tag == "Coin"){
            totalCoins = totalCoins + 1;
            other.GetComponent<CoinPickup>().CoinDestroy();
            Debug.Log("Coin picked up.");
            soundSource.PlayOneShot(coinPickup, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger"){
            tutorialText.color = Color.white;
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Welcome to Rainbow Run, a parkour game where every color you touch has a different effect on your player!";
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger1"){
            tutorialText.color = Color.white;
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "There are eight total colors that can give your player different effects, such as jump boosts or slowness.";
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger2"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "The first color is blue. While touching blue, you will be able to jump twice the height. Use it to get to the next floor.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger3"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Well done! Your next colors are orange and pink. They have opposite effects of each other.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger4"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Touching orange teleports you 10 feet above where you were just standing. Try it out.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger5"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Well done! Opposite of orange, pink teleports you 10 feet below where you were just standing. Try it out to continue.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger6"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Excellent! The next color is black. Touching black simply cuts your speed in half for a few seconds.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger7"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Yellow means caution! Once you touch yellow, you have three seconds to get off of ANY yellow, otherwise you instantly lose! Better be fast!";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger8"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Collect all the coins you see! You must find every coin in each level to complete it! You can see the total coins at the bottom left.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger9"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "NEVER touch red! Touching red is an instant loss and you'll have to restart from the beginning again!";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger10"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Lastly, anything brown will break underneath you one second after touching it. Make sure you're quick!";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "Trigger11"){
            animationUI.GetComponent<Animation>().Stop();
            animationUI.GetComponent<Animation>().Play("Tutorial");
            tutorialText.text = "Reach any green with all of the coins to win the level. Congratulations, and good luck.";
            tutorialText.color = Color.white;
            Debug.Log("tutorial animation play");
            soundSource.PlayOneShot(tutorialDing, PlayerPrefs.GetFloat("EffectVolume"));
        } else if (other.tag == "FadeBlock"){
            soundSource.PlayOneShot(fadeBlockIn, PlayerPrefs.GetFloat("EffectVolume"));

            for (int i = 0; i < other.GetComponent<FadeHive>().hive.Length; i++){
                other.GetComponent<FadeHive>().hive[i].GetComponent<Animation>().Play("CubeFadeIn");
            }
        } else if (other.tag == "GravityBlock"){
            other.GetComponent<GravityBlock>().TestGravity();
            soundSource.PlayOneShot(gravityBlockSFX, PlayerPrefs.GetFloat("EffectVolume"));
        }
    }


    /// <summary>
    /// Undoes the enter-time effects that last only while the player stays inside a block. Tags not
    /// listed here, such as teleports, coins and red blocks, have no exit effect.
    /// </summary>
    void OnTriggerExit(Collider other){
        if (other.tag == "WinBlock"){
            // Hides the missing-coins notice as the player steps off the win block. It is shown
            // again on the next contact that still lacks coins.
            mainUI_missingCoins.SetActive(false);
        } else if (other.tag == "JumpBlock"){
            player.m_JumpSpeed = 7;
            inJumpBlock = false;
            Debug.Log("You left a jump block.");
        } else if (other.tag == "SlugBlock"){
            inSlugBlock = false;
            if (slugBlockCounterRunning == false){ StartCoroutine("SlugBlockEffect"); }
        } else if (other.tag == "CautionBlock"){
            StopCoroutine(CautionBlockEffect());
            inCautionBlock = false;
        } else if (other.tag == "Elevator"){
            // Setting the parent to null puts the player back at the scene root, so the platform
            // no longer carries it.
            Debug.Log("Exit elevator");
            playerTransform.transform.parent = null;
        } else if (other.tag == "FadeBlock"){
            for (int i = 0; i < other.GetComponent<FadeHive>().hive.Length; i++){
                other.GetComponent<FadeHive>().hive[i].GetComponent<Animation>().Play("CubeFadeOut");
            }
        }
    }

    /// <summary>
    /// Returns the active scene's build index. checkLevel maps that index to a level name.
    /// </summary>
    public static int returnLevel(){
        return SceneManager.GetActiveScene().buildIndex;
    }

    /// <summary>
    /// Index 1 maps to "Tutorial" and index n from 2 to 31 maps to "Level(n-1)". For example, index
    /// 12 gives "Level11". Any other index, including 0, gives "Error.", which neither checkWin nor
    /// Update's coin text handles. Every comparison calls returnLevel again, and the result is
    /// stored in the static currentLevel before being returned.
    /// </summary>
    public static string checkLevel(){
        if (returnLevel() == 1){
            BlockHandler.currentLevel = "Tutorial";
        } else if (returnLevel() == 2){
            BlockHandler.currentLevel = "Level1";
        } else if (returnLevel() == 3){
            BlockHandler.currentLevel = "Level2";
        } else if (returnLevel() == 4){
            BlockHandler.currentLevel = "Level3";
        } else if (returnLevel() == 5){
            BlockHandler.currentLevel = "Level4";
        } else if (returnLevel() == 6){
            BlockHandler.currentLevel = "Level5";
        } else if (returnLevel() == 7){
            BlockHandler.currentLevel = "Level6";
        } else if (returnLevel() == 8){
            BlockHandler.currentLevel = "Level7";
        } else if (returnLevel() == 9){
            BlockHandler.currentLevel = "Level8";
        } else if (returnLevel() == 10){
            BlockHandler.currentLevel = "Level9";
        } else if (returnLevel() == 11){
            BlockHandler.currentLevel = "Level10";
        } else if (returnLevel() == 12){
            BlockHandler.currentLevel = "Level11";
        } else if (returnLevel() == 13){
            BlockHandler.currentLevel = "Level12";
        } else if (returnLevel() == 14){
            BlockHandler.currentLevel = "Level13";
        } else if (returnLevel() == 15){
            BlockHandler.currentLevel = "Level14";
        } else if (returnLevel() == 16){
            BlockHandler.currentLevel = "Level15";
        } else if (returnLevel() == 17){
            BlockHandler.currentLevel = "Level16";
        } else if (returnLevel() == 18){
            BlockHandler.currentLevel = "Level17";
        } else if (returnLevel() == 19){
            BlockHandler.currentLevel = "Level18";
        } else if (returnLevel() == 20){
            BlockHandler.currentLevel = "Level19";
        } else if (returnLevel() == 21){
            BlockHandler.currentLevel = "Level20";
        } else if (returnLevel() == 22){
            BlockHandler.currentLevel = "Level21";
        } else if (returnLevel() == 23){
            BlockHandler.currentLevel = "Level22";
        } else if (returnLevel() == 24){
            BlockHandler.currentLevel = "Level23";
        } else if (returnLevel() == 25){
            BlockHandler.currentLevel = "Level24";
        } else if (returnLevel() == 26){
            BlockHandler.currentLevel = "Level25";
        } else if (returnLevel() == 27){
            BlockHandler.currentLevel = "Level26";
        } else if (returnLevel() == 28){
            BlockHandler.currentLevel = "Level27";
        } else if (returnLevel() == 29){
            BlockHandler.currentLevel = "Level28";
        } else if (returnLevel() == 30){
            BlockHandler.currentLevel = "Level29";
        } else if (returnLevel() == 31){
            BlockHandler.currentLevel = "Level30";
        } else {
            BlockHandler.currentLevel = "Error.";
        }
        return currentLevel;
    }

    /// <summary>
    /// Decides a win attempt. The level name picks a branch, and each branch needs totalCoins above
    /// a threshold one less than the goal Update shows. On success it stops the timer, records the
    /// time and deaths against the LevelN keys, marks the level saved, and shows the win panel. On
    /// failure it plays the error sound and shows the missing-coins notice. A name with no branch,
    /// such as "Error.", does nothing.
    /// </summary>
    public void checkWin() {
        if (checkLevel().Equals("Tutorial")){
            // More than 2 means at least 3 coins, the "/3" goal Update shows for the tutorial. The
            // tutorial keeps no time or death records, only the SavedTutorial flag.
            if (totalCoins > 2){
                timerStop = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                // Update reads this flag to unlock the first achievement.
                PlayerPrefs.SetInt("SavedTutorial", 1);
                    
                // A zero-death win overrides the green line just written with a yellow "ZERO!"
                // line, plays the perfect-win clip instead of the normal one, and shows the award.
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                // Same lock-down as a loss: music muted, controller disabled, cursor freed for the
                // panel's buttons, HUD hidden. The win panel replaces the loss panel, and showWin
                // stops Escape from pausing over it.
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }
            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level1")){
            // More than 0 means at least the single coin of the "/1" goal. Level N lives at build
            // index N+1, and its records use keys starting with "LevelN".
            if (totalCoins > 0){
                timerStop = true;

                // The run's time is written to the Current keys first. The best-time test then
                // reads it back from PlayerPrefs rather than from the fields.
                PlayerPrefs.SetFloat("Level1CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level1CurrentSeconds", currentSeconds);
                
                // A new best time is stored only when the current minutes are less than the best
                // minutes, or equal to them with strictly fewer seconds.
                // BestTime keeps the timer text as shown at this moment. On a level's first win,
                // the seeded 999999 values let any finish pass.
                if (PlayerPrefs.GetFloat("Level1CurrentMinutes") < PlayerPrefs.GetFloat("Level1BestMinutes") || PlayerPrefs.GetFloat("Level1CurrentMinutes") == PlayerPrefs.GetFloat("Level1BestMinutes") && PlayerPrefs.GetFloat("Level1CurrentSeconds") < PlayerPrefs.GetFloat("Level1BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level1BestMinutes", PlayerPrefs.GetFloat("Level1CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level1BestSeconds", PlayerPrefs.GetFloat("Level1CurrentSeconds"));
                    PlayerPrefs.SetString("Level1BestTime", mainUI_timer.text);
                }
                

                // Green is the default colour for a win with deaths. The zero-death case below
                // overrides it.
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                // Marks the level completed. From now on Start stops reseeding its best values,
                // and Update can grant the achievement tied to this level.
                PlayerPrefs.SetInt("SavedLevel1", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                // Best deaths work like best time: the current count replaces the best only when
                // strictly lower. Example: a seeded best of 999999 is replaced by 4 on the first
                // win, a later win with 4 keeps 4, and a later win with 2 stores 2.
                PlayerPrefs.SetInt("Level1CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level1CurrentDeath") < PlayerPrefs.GetInt("Level1BestDeath")){
                    PlayerPrefs.SetInt("Level1BestDeath", PlayerPrefs.GetInt("Level1CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level2")){
            if (totalCoins > 1){
                timerStop = true;

                PlayerPrefs.SetFloat("Level2CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level2CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level2CurrentMinutes") < PlayerPrefs.GetFloat("Level2BestMinutes") || PlayerPrefs.GetFloat("Level2CurrentMinutes") == PlayerPrefs.GetFloat("Level2BestMinutes") && PlayerPrefs.GetFloat("Level2CurrentSeconds") < PlayerPrefs.GetFloat("Level2BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level2BestMinutes", PlayerPrefs.GetFloat("Level2CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level2BestSeconds", PlayerPrefs.GetFloat("Level2CurrentSeconds"));
                    PlayerPrefs.SetString("Level2BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel2", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level2CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level2CurrentDeath") < PlayerPrefs.GetInt("Level2BestDeath")){
                    PlayerPrefs.SetInt("Level2BestDeath", PlayerPrefs.GetInt("Level2CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level3")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level3CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level3CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level3CurrentMinutes") < PlayerPrefs.GetFloat("Level3BestMinutes") || PlayerPrefs.GetFloat("Level3CurrentMinutes") == PlayerPrefs.GetFloat("Level3BestMinutes") && PlayerPrefs.GetFloat("Level3CurrentSeconds") < PlayerPrefs.GetFloat("Level3BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level3BestMinutes", PlayerPrefs.GetFloat("Level3CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level3BestSeconds", PlayerPrefs.GetFloat("Level3CurrentSeconds"));
                    PlayerPrefs.SetString("Level3BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel3", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level3CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level3CurrentDeath") < PlayerPrefs.GetInt("Level3BestDeath")){
                    PlayerPrefs.SetInt("Level3BestDeath", PlayerPrefs.GetInt("Level3CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level4")){
            if (totalCoins > 1){
                timerStop = true;

                PlayerPrefs.SetFloat("Level4CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level4CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level4CurrentMinutes") < PlayerPrefs.GetFloat("Level4BestMinutes") || PlayerPrefs.GetFloat("Level4CurrentMinutes") == PlayerPrefs.GetFloat("Level4BestMinutes") && PlayerPrefs.GetFloat("Level4CurrentSeconds") < PlayerPrefs.GetFloat("Level4BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level4BestMinutes", PlayerPrefs.GetFloat("Level4CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level4BestSeconds", PlayerPrefs.GetFloat("Level4CurrentSeconds"));
                    PlayerPrefs.SetString("Level4BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel4", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level4CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level4CurrentDeath") < PlayerPrefs.GetInt("Level4BestDeath")){
                    PlayerPrefs.SetInt("Level4BestDeath", PlayerPrefs.GetInt("Level4CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level5")){
            if (totalCoins > 1){
                timerStop = true;

                PlayerPrefs.SetFloat("Level5CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level5CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level5CurrentMinutes") < PlayerPrefs.GetFloat("Level5BestMinutes") || PlayerPrefs.GetFloat("Level5CurrentMinutes") == PlayerPrefs.GetFloat("Level5BestMinutes") && PlayerPrefs.GetFloat("Level5CurrentSeconds") < PlayerPrefs.GetFloat("Level5BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level5BestMinutes", PlayerPrefs.GetFloat("Level5CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level5BestSeconds", PlayerPrefs.GetFloat("Level5CurrentSeconds"));
                    PlayerPrefs.SetString("Level5BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel5", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level5CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level5CurrentDeath") < PlayerPrefs.GetInt("Level5BestDeath")){
                    PlayerPrefs.SetInt("Level5BestDeath", PlayerPrefs.GetInt("Level5CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level6")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level6CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level6CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level6CurrentMinutes") < PlayerPrefs.GetFloat("Level6BestMinutes") || PlayerPrefs.GetFloat("Level6CurrentMinutes") == PlayerPrefs.GetFloat("Level6BestMinutes") && PlayerPrefs.GetFloat("Level6CurrentSeconds") < PlayerPrefs.GetFloat("Level6BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level6BestMinutes", PlayerPrefs.GetFloat("Level6CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level6BestSeconds", PlayerPrefs.GetFloat("Level6CurrentSeconds"));
                    PlayerPrefs.SetString("Level6BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel6", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level6CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level6CurrentDeath") < PlayerPrefs.GetInt("Level6BestDeath")){
                    PlayerPrefs.SetInt("Level6BestDeath", PlayerPrefs.GetInt("Level6CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level7")){
            if (totalCoins > 4){
                timerStop = true;

                PlayerPrefs.SetFloat("Level7CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level7CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level7CurrentMinutes") < PlayerPrefs.GetFloat("Level7BestMinutes") || PlayerPrefs.GetFloat("Level7CurrentMinutes") == PlayerPrefs.GetFloat("Level7BestMinutes") && PlayerPrefs.GetFloat("Level7CurrentSeconds") < PlayerPrefs.GetFloat("Level7BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level7BestMinutes", PlayerPrefs.GetFloat("Level7CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level7BestSeconds", PlayerPrefs.GetFloat("Level7CurrentSeconds"));
                    PlayerPrefs.SetString("Level7BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel7", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level7CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level7CurrentDeath") < PlayerPrefs.GetInt("Level7BestDeath")){
                    PlayerPrefs.SetInt("Level7BestDeath", PlayerPrefs.GetInt("Level7CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level8")){
            if (totalCoins > 6){
                timerStop = true;

                PlayerPrefs.SetFloat("Level8CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level8CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level8CurrentMinutes") < PlayerPrefs.GetFloat("Level8BestMinutes") || PlayerPrefs.GetFloat("Level8CurrentMinutes") == PlayerPrefs.GetFloat("Level8BestMinutes") && PlayerPrefs.GetFloat("Level8CurrentSeconds") < PlayerPrefs.GetFloat("Level8BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level8BestMinutes", PlayerPrefs.GetFloat("Level8CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level8BestSeconds", PlayerPrefs.GetFloat("Level8CurrentSeconds"));
                    PlayerPrefs.SetString("Level8BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel8", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level8CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level8CurrentDeath") < PlayerPrefs.GetInt("Level8BestDeath")){
                    PlayerPrefs.SetInt("Level8BestDeath", PlayerPrefs.GetInt("Level8CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level9")){
            if (totalCoins > 4){
                timerStop = true;

                PlayerPrefs.SetFloat("Level9CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level9CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level9CurrentMinutes") < PlayerPrefs.GetFloat("Level9BestMinutes") || PlayerPrefs.GetFloat("Level9CurrentMinutes") == PlayerPrefs.GetFloat("Level9BestMinutes") && PlayerPrefs.GetFloat("Level9CurrentSeconds") < PlayerPrefs.GetFloat("Level9BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level9BestMinutes", PlayerPrefs.GetFloat("Level9CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level9BestSeconds", PlayerPrefs.GetFloat("Level9CurrentSeconds"));
                    PlayerPrefs.SetString("Level9BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel9", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level9CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level9CurrentDeath") < PlayerPrefs.GetInt("Level9BestDeath")){
                    PlayerPrefs.SetInt("Level9BestDeath", PlayerPrefs.GetInt("Level9CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level10")){
            if (totalCoins > 8){
                timerStop = true;

                PlayerPrefs.SetFloat("Level10CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level10CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level10CurrentMinutes") < PlayerPrefs.GetFloat("Level10BestMinutes") || PlayerPrefs.GetFloat("Level10CurrentMinutes") == PlayerPrefs.GetFloat("Level10BestMinutes") && PlayerPrefs.GetFloat("Level10CurrentSeconds") < PlayerPrefs.GetFloat("Level10BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level10BestMinutes", PlayerPrefs.GetFloat("Level10CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level10BestSeconds", PlayerPrefs.GetFloat("Level10CurrentSeconds"));
                    PlayerPrefs.SetString("Level10BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel10", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level10CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level10CurrentDeath") < PlayerPrefs.GetInt("Level10BestDeath")){
                    PlayerPrefs.SetInt("Level10BestDeath", PlayerPrefs.GetInt("Level10CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level11")){
            if (totalCoins > 3){
                timerStop = true;

                PlayerPrefs.SetFloat("Level11CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level11CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level11CurrentMinutes") < PlayerPrefs.GetFloat("Level11BestMinutes") || PlayerPrefs.GetFloat("Level11CurrentMinutes") == PlayerPrefs.GetFloat("Level11BestMinutes") && PlayerPrefs.GetFloat("Level11CurrentSeconds") < PlayerPrefs.GetFloat("Level11BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level11BestMinutes", PlayerPrefs.GetFloat("Level11CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level11BestSeconds", PlayerPrefs.GetFloat("Level11CurrentSeconds"));
                    PlayerPrefs.SetString("Level11BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel11", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level11CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level11CurrentDeath") < PlayerPrefs.GetInt("Level11BestDeath")){
                    PlayerPrefs.SetInt("Level11BestDeath", PlayerPrefs.GetInt("Level11CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level12")){
            if (totalCoins > 1){
                timerStop = true;

                PlayerPrefs.SetFloat("Level12CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level12CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level12CurrentMinutes") < PlayerPrefs.GetFloat("Level12BestMinutes") || PlayerPrefs.GetFloat("Level12CurrentMinutes") == PlayerPrefs.GetFloat("Level12BestMinutes") && PlayerPrefs.GetFloat("Level12CurrentSeconds") < PlayerPrefs.GetFloat("Level12BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level12BestMinutes", PlayerPrefs.GetFloat("Level12CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level12BestSeconds", PlayerPrefs.GetFloat("Level12CurrentSeconds"));
                    PlayerPrefs.SetString("Level12BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel12", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level12CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level12CurrentDeath") < PlayerPrefs.GetInt("Level12BestDeath")){
                    PlayerPrefs.SetInt("Level12BestDeath", PlayerPrefs.GetInt("Level12CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level13")){
            if (totalCoins > 1){
                timerStop = true;

                PlayerPrefs.SetFloat("Level13CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level13CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level13CurrentMinutes") < PlayerPrefs.GetFloat("Level13BestMinutes") || PlayerPrefs.GetFloat("Level13CurrentMinutes") == PlayerPrefs.GetFloat("Level13BestMinutes") && PlayerPrefs.GetFloat("Level13CurrentSeconds") < PlayerPrefs.GetFloat("Level13BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level13BestMinutes", PlayerPrefs.GetFloat("Level13CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level13BestSeconds", PlayerPrefs.GetFloat("Level13CurrentSeconds"));
                    PlayerPrefs.SetString("Level13BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel13", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level13CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level13CurrentDeath") < PlayerPrefs.GetInt("Level13BestDeath")){
                    PlayerPrefs.SetInt("Level13BestDeath", PlayerPrefs.GetInt("Level13CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level14")){
            if (totalCoins > 3){
                timerStop = true;

                PlayerPrefs.SetFloat("Level14CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level14CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level14CurrentMinutes") < PlayerPrefs.GetFloat("Level14BestMinutes") || PlayerPrefs.GetFloat("Level14CurrentMinutes") == PlayerPrefs.GetFloat("Level14BestMinutes") && PlayerPrefs.GetFloat("Level14CurrentSeconds") < PlayerPrefs.GetFloat("Level14BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level14BestMinutes", PlayerPrefs.GetFloat("Level14CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level14BestSeconds", PlayerPrefs.GetFloat("Level14CurrentSeconds"));
                    PlayerPrefs.SetString("Level14BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel14", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level14CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level14CurrentDeath") < PlayerPrefs.GetInt("Level14BestDeath")){
                    PlayerPrefs.SetInt("Level14BestDeath", PlayerPrefs.GetInt("Level14CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level15")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level15CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level15CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level15CurrentMinutes") < PlayerPrefs.GetFloat("Level15BestMinutes") || PlayerPrefs.GetFloat("Level15CurrentMinutes") == PlayerPrefs.GetFloat("Level15BestMinutes") && PlayerPrefs.GetFloat("Level15CurrentSeconds") < PlayerPrefs.GetFloat("Level15BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level15BestMinutes", PlayerPrefs.GetFloat("Level15CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level15BestSeconds", PlayerPrefs.GetFloat("Level15CurrentSeconds"));
                    PlayerPrefs.SetString("Level15BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel15", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level15CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level15CurrentDeath") < PlayerPrefs.GetInt("Level15BestDeath")){
                    PlayerPrefs.SetInt("Level15BestDeath", PlayerPrefs.GetInt("Level15CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level16")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level16CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level16CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level16CurrentMinutes") < PlayerPrefs.GetFloat("Level16BestMinutes") || PlayerPrefs.GetFloat("Level16CurrentMinutes") == PlayerPrefs.GetFloat("Level16BestMinutes") && PlayerPrefs.GetFloat("Level16CurrentSeconds") < PlayerPrefs.GetFloat("Level16BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level16BestMinutes", PlayerPrefs.GetFloat("Level16CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level16BestSeconds", PlayerPrefs.GetFloat("Level16CurrentSeconds"));
                    PlayerPrefs.SetString("Level16BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel16", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level16CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level16CurrentDeath") < PlayerPrefs.GetInt("Level16BestDeath")){
                    PlayerPrefs.SetInt("Level16BestDeath", PlayerPrefs.GetInt("Level16CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level17")){
            if (totalCoins > 6){
                timerStop = true;

                PlayerPrefs.SetFloat("Level17CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level17CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level17CurrentMinutes") < PlayerPrefs.GetFloat("Level17BestMinutes") || PlayerPrefs.GetFloat("Level17CurrentMinutes") == PlayerPrefs.GetFloat("Level17BestMinutes") && PlayerPrefs.GetFloat("Level17CurrentSeconds") < PlayerPrefs.GetFloat("Level17BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level17BestMinutes", PlayerPrefs.GetFloat("Level17CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level17BestSeconds", PlayerPrefs.GetFloat("Level17CurrentSeconds"));
                    PlayerPrefs.SetString("Level17BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel17", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level17CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level17CurrentDeath") < PlayerPrefs.GetInt("Level17BestDeath")){
                    PlayerPrefs.SetInt("Level17BestDeath", PlayerPrefs.GetInt("Level17CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level18")){
            if (totalCoins > 3){
                timerStop = true;

                PlayerPrefs.SetFloat("Level18CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level18CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level18CurrentMinutes") < PlayerPrefs.GetFloat("Level18BestMinutes") || PlayerPrefs.GetFloat("Level18CurrentMinutes") == PlayerPrefs.GetFloat("Level18BestMinutes") && PlayerPrefs.GetFloat("Level18CurrentSeconds") < PlayerPrefs.GetFloat("Level18BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level18BestMinutes", PlayerPrefs.GetFloat("Level18CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level18BestSeconds", PlayerPrefs.GetFloat("Level18CurrentSeconds"));
                    PlayerPrefs.SetString("Level18BestTime", mainUI_timer.text);
                }

                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel18", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level18CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level18CurrentDeath") < PlayerPrefs.GetInt("Level18BestDeath")){
                    PlayerPrefs.SetInt("Level18BestDeath", PlayerPrefs.GetInt("Level18CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level19")){
            if (totalCoins > 4){
                timerStop = true;

                PlayerPrefs.SetFloat("Level19CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level19CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level19CurrentMinutes") < PlayerPrefs.GetFloat("Level19BestMinutes") || PlayerPrefs.GetFloat("Level19CurrentMinutes") == PlayerPrefs.GetFloat("Level19BestMinutes") && PlayerPrefs.GetFloat("Level19CurrentSeconds") < PlayerPrefs.GetFloat("Level19BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level19BestMinutes", PlayerPrefs.GetFloat("Level19CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level19BestSeconds", PlayerPrefs.GetFloat("Level19CurrentSeconds"));
                    PlayerPrefs.SetString("Level19BestTime", mainUI_timer.text);
                }

                // With isWin true, later WinBlock and DeathBlock contacts in this scene only log,
                // so the win cannot be replayed or turned into a loss.
                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel19", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level19CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level19CurrentDeath") < PlayerPrefs.GetInt("Level19BestDeath")){
                    PlayerPrefs.SetInt("Level19BestDeath", PlayerPrefs.GetInt("Level19CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level20")){
            if (totalCoins > 11){
                timerStop = true;

                PlayerPrefs.SetFloat("Level20CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level20CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level20CurrentMinutes") < PlayerPrefs.GetFloat("Level20BestMinutes") || PlayerPrefs.GetFloat("Level20CurrentMinutes") == PlayerPrefs.GetFloat("Level20BestMinutes") && PlayerPrefs.GetFloat("Level20CurrentSeconds") < PlayerPrefs.GetFloat("Level20BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level20BestMinutes", PlayerPrefs.GetFloat("Level20CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level20BestSeconds", PlayerPrefs.GetFloat("Level20CurrentSeconds"));
                    PlayerPrefs.SetString("Level20BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel20", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level20CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level20CurrentDeath") < PlayerPrefs.GetInt("Level20BestDeath")){
                    PlayerPrefs.SetInt("Level20BestDeath", PlayerPrefs.GetInt("Level20CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level21")){
            if (totalCoins > 3){
                timerStop = true;

                PlayerPrefs.SetFloat("Level21CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level21CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level21CurrentMinutes") < PlayerPrefs.GetFloat("Level21BestMinutes") || PlayerPrefs.GetFloat("Level21CurrentMinutes") == PlayerPrefs.GetFloat("Level21BestMinutes") && PlayerPrefs.GetFloat("Level21CurrentSeconds") < PlayerPrefs.GetFloat("Level21BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level21BestMinutes", PlayerPrefs.GetFloat("Level21CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level21BestSeconds", PlayerPrefs.GetFloat("Level21CurrentSeconds"));
                    PlayerPrefs.SetString("Level21BestTime", mainUI_timer.text);
                } else {
                    Debug.Log("error");
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel21", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level21CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level21CurrentDeath") < PlayerPrefs.GetInt("Level21BestDeath")){
                    PlayerPrefs.SetInt("Level21BestDeath", PlayerPrefs.GetInt("Level21CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level22")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level22CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level22CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level22CurrentMinutes") < PlayerPrefs.GetFloat("Level22BestMinutes") || PlayerPrefs.GetFloat("Level22CurrentMinutes") == PlayerPrefs.GetFloat("Level22BestMinutes") && PlayerPrefs.GetFloat("Level22CurrentSeconds") < PlayerPrefs.GetFloat("Level22BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level22BestMinutes", PlayerPrefs.GetFloat("Level22CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level22BestSeconds", PlayerPrefs.GetFloat("Level22CurrentSeconds"));
                    PlayerPrefs.SetString("Level22BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel22", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level22CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level22CurrentDeath") < PlayerPrefs.GetInt("Level22BestDeath")){
                    PlayerPrefs.SetInt("Level22BestDeath", PlayerPrefs.GetInt("Level22CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level23")){
            if (totalCoins > 5){
                timerStop = true;

                PlayerPrefs.SetFloat("Level23CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level23CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level23CurrentMinutes") < PlayerPrefs.GetFloat("Level23BestMinutes") || PlayerPrefs.GetFloat("Level23CurrentMinutes") == PlayerPrefs.GetFloat("Level23BestMinutes") && PlayerPrefs.GetFloat("Level23CurrentSeconds") < PlayerPrefs.GetFloat("Level23BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level23BestMinutes", PlayerPrefs.GetFloat("Level23CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level23BestSeconds", PlayerPrefs.GetFloat("Level23CurrentSeconds"));
                    PlayerPrefs.SetString("Level23BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel23", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level23CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level23CurrentDeath") < PlayerPrefs.GetInt("Level23BestDeath")){
                    PlayerPrefs.SetInt("Level23BestDeath", PlayerPrefs.GetInt("Level23CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level24")){
            if (totalCoins > 4){
                timerStop = true;

                PlayerPrefs.SetFloat("Level24CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level24CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level24CurrentMinutes") < PlayerPrefs.GetFloat("Level24BestMinutes") || PlayerPrefs.GetFloat("Level24CurrentMinutes") == PlayerPrefs.GetFloat("Level24BestMinutes") && PlayerPrefs.GetFloat("Level24CurrentSeconds") < PlayerPrefs.GetFloat("Level24BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level24BestMinutes", PlayerPrefs.GetFloat("Level24CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level24BestSeconds", PlayerPrefs.GetFloat("Level24CurrentSeconds"));
                    PlayerPrefs.SetString("Level24BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel24", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level24CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level24CurrentDeath") < PlayerPrefs.GetInt("Level24BestDeath")){
                    PlayerPrefs.SetInt("Level24BestDeath", PlayerPrefs.GetInt("Level24CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level25")){
            if (totalCoins > 5){
                timerStop = true;

                PlayerPrefs.SetFloat("Level25CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level25CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level25CurrentMinutes") < PlayerPrefs.GetFloat("Level25BestMinutes") || PlayerPrefs.GetFloat("Level25CurrentMinutes") == PlayerPrefs.GetFloat("Level25BestMinutes") && PlayerPrefs.GetFloat("Level25CurrentSeconds") < PlayerPrefs.GetFloat("Level25BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level25BestMinutes", PlayerPrefs.GetFloat("Level25CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level25BestSeconds", PlayerPrefs.GetFloat("Level25CurrentSeconds"));
                    PlayerPrefs.SetString("Level25BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel25", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level25CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level25CurrentDeath") < PlayerPrefs.GetInt("Level25BestDeath")){
                    PlayerPrefs.SetInt("Level25BestDeath", PlayerPrefs.GetInt("Level25CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level26")){
            if (totalCoins > 4){
                timerStop = true;

                PlayerPrefs.SetFloat("Level26CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level26CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level26CurrentMinutes") < PlayerPrefs.GetFloat("Level26BestMinutes") || PlayerPrefs.GetFloat("Level26CurrentMinutes") == PlayerPrefs.GetFloat("Level26BestMinutes") && PlayerPrefs.GetFloat("Level26CurrentSeconds") < PlayerPrefs.GetFloat("Level26BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level26BestMinutes", PlayerPrefs.GetFloat("Level26CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level26BestSeconds", PlayerPrefs.GetFloat("Level26CurrentSeconds"));
                    PlayerPrefs.SetString("Level26BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel26", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level26CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level26CurrentDeath") < PlayerPrefs.GetInt("Level26BestDeath")){
                    PlayerPrefs.SetInt("Level26BestDeath", PlayerPrefs.GetInt("Level26CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level27")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level27CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level27CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level27CurrentMinutes") < PlayerPrefs.GetFloat("Level27BestMinutes") || PlayerPrefs.GetFloat("Level27CurrentMinutes") == PlayerPrefs.GetFloat("Level27BestMinutes") && PlayerPrefs.GetFloat("Level27CurrentSeconds") < PlayerPrefs.GetFloat("Level27BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level27BestMinutes", PlayerPrefs.GetFloat("Level27CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level27BestSeconds", PlayerPrefs.GetFloat("Level27CurrentSeconds"));
                    PlayerPrefs.SetString("Level27BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel27", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level27CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level27CurrentDeath") < PlayerPrefs.GetInt("Level27BestDeath")){
                    PlayerPrefs.SetInt("Level27BestDeath", PlayerPrefs.GetInt("Level27CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level28")){
            if (totalCoins > 3){
                timerStop = true;

                PlayerPrefs.SetFloat("Level28CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level28CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level28CurrentMinutes") < PlayerPrefs.GetFloat("Level28BestMinutes") || PlayerPrefs.GetFloat("Level28CurrentMinutes") == PlayerPrefs.GetFloat("Level28BestMinutes") && PlayerPrefs.GetFloat("Level28CurrentSeconds") < PlayerPrefs.GetFloat("Level28BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level28BestMinutes", PlayerPrefs.GetFloat("Level28CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level28BestSeconds", PlayerPrefs.GetFloat("Level28CurrentSeconds"));
                    PlayerPrefs.SetString("Level28BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel28", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level28CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level28CurrentDeath") < PlayerPrefs.GetInt("Level28BestDeath")){
                    PlayerPrefs.SetInt("Level28BestDeath", PlayerPrefs.GetInt("Level28CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level29")){
            if (totalCoins > 2){
                timerStop = true;

                PlayerPrefs.SetFloat("Level29CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level29CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level29CurrentMinutes") < PlayerPrefs.GetFloat("Level29BestMinutes") || PlayerPrefs.GetFloat("Level29CurrentMinutes") == PlayerPrefs.GetFloat("Level29BestMinutes") && PlayerPrefs.GetFloat("Level29CurrentSeconds") < PlayerPrefs.GetFloat("Level29BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level29BestMinutes", PlayerPrefs.GetFloat("Level29CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level29BestSeconds", PlayerPrefs.GetFloat("Level29CurrentSeconds"));
                    PlayerPrefs.SetString("Level29BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel29", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level29CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level29CurrentDeath") < PlayerPrefs.GetInt("Level29BestDeath")){
                    PlayerPrefs.SetInt("Level29BestDeath", PlayerPrefs.GetInt("Level29CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        } else if (checkLevel().Equals("Level30")){
            if (totalCoins > 9){
                timerStop = true;

                PlayerPrefs.SetFloat("Level30CurrentMinutes", currentMinutes);
                PlayerPrefs.SetFloat("Level30CurrentSeconds", currentSeconds);
                
                if (PlayerPrefs.GetFloat("Level30CurrentMinutes") < PlayerPrefs.GetFloat("Level30BestMinutes") || PlayerPrefs.GetFloat("Level30CurrentMinutes") == PlayerPrefs.GetFloat("Level30BestMinutes") && PlayerPrefs.GetFloat("Level30CurrentSeconds") < PlayerPrefs.GetFloat("Level30BestSeconds"))
                {
                    PlayerPrefs.SetFloat("Level30BestMinutes", PlayerPrefs.GetFloat("Level30CurrentMinutes"));
                    PlayerPrefs.SetFloat("Level30BestSeconds", PlayerPrefs.GetFloat("Level30CurrentSeconds"));
                    PlayerPrefs.SetString("Level30BestTime", mainUI_timer.text);
                }

                isWin = true;
                winUI_totalDeaths.color = Color.green;
                winUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
                PlayerPrefs.SetInt("SavedLevel30", 1);
                    
                if (DeathCounter.totalDeaths == 0){
                    winUI_totalDeaths.color = Color.yellow;
                    winUI_totalDeaths.text = "Total deaths: ZERO!";
                    soundSource.PlayOneShot(perfectWin, PlayerPrefs.GetFloat("EffectVolume"));
                    winUI_Award.SetActive(true);
                } else {
                    soundSource.PlayOneShot(winSound, PlayerPrefs.GetFloat("EffectVolume"));
                }
                for (int i = 0; i < backgroundMusics.Length; i++){
                    backgroundMusics[i].GetComponent<AudioSource>().mute = true;
                }

                Cursor.visible = true;
                player.enabled = false;
                Cursor.lockState = CursorLockMode.None;
                backgroundMusic.volume = 0;
                mainUI.SetActive(false);
                StartCoroutine(DisplayWin());
                showWin = true;
                if (PlayerPrefs.GetInt("ControllerMode") == 1){
                    GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                }

                PlayerPrefs.SetInt("Level30CurrentDeath", DeathCounter.totalDeaths);

                if (PlayerPrefs.GetInt("Level30CurrentDeath") < PlayerPrefs.GetInt("Level30BestDeath")){
                    PlayerPrefs.SetInt("Level30BestDeath", PlayerPrefs.GetInt("Level30CurrentDeath"));
                }

            } else {
                soundSource.PlayOneShot(errorSound, PlayerPrefs.GetFloat("EffectVolume"));
                mainUI_missingCoins.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Button handler that leaves the pause menu. It restores timeScale to 1 so time, the timer and
    /// coroutines run again, and re-enables the controller. The cursor is locked again, as on the
    /// Escape unpause.
    /// </summary>
    public void resumeGame()
    {
        Time.timeScale = 1;
        soundSource.PlayOneShot(interactionSound, PlayerPrefs.GetFloat("EffectVolume"));
        paused = false;
        Cursor.visible = false;
        player.enabled = true;
        Cursor.lockState = CursorLockMode.Locked;
        mainUI.SetActive(true);
        pauseUI.SetActive(false);
    }
    /// <summary>
    /// Hides the pause menu before looking up the "First"-tagged object. FindGameObjectWithTag only
    /// returns active objects, so the lookup then finds the options menu's entry, not the pause
    /// menu's.
    /// </summary>
    public void optionsButton()
    {
        soundSource.PlayOneShot(interactionSound, PlayerPrefs.GetFloat("EffectVolume"));
        pauseMenu.SetActive(false);
        optionsMenu.SetActive(true);
        if (PlayerPrefs.GetInt("ControllerMode") == 1){
            GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
        }
    }
    /// <summary>
    /// The reverse of optionsButton: the pause menu turns on before the tag lookup, so in
    /// controller mode the selection lands on the pause menu's "First" object.
    /// </summary>
    public void backButton()
    {
        soundSource.PlayOneShot(interactionSound, PlayerPrefs.GetFloat("EffectVolume"));
        pauseMenu.SetActive(true);
        optionsMenu.SetActive(false);
        if (PlayerPrefs.GetInt("ControllerMode") == 1){
            GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Achievement checks run every frame, but each latch flag lets its unlock call happen
        // once. Most are driven by saved completion flags: tutorial, Level1, Level10, Level14,
        // Level18, Level20. So they can fire in any later scene, not just the one where the level
        // was won.
        if (!ach_firstSteps && PlayerPrefs.GetInt("SavedTutorial") == 1){
            UnlockSteamAchievement("achievement_00");
            ach_firstSteps = true;
        }
        if (!ach_inTheWorks && PlayerPrefs.GetInt("SavedLevel1") == 1){
            UnlockSteamAchievement("achievement_01");
            ach_inTheWorks = true;
        }
        
        if (!ach_makingProgress && PlayerPrefs.GetInt("SavedLevel10") == 1){
            UnlockSteamAchievement("achievement_02");
            ach_makingProgress = true;
        }

        if (!ach_showingSomeSkill && PlayerPrefs.GetInt("SavedLevel14") == 1){
            UnlockSteamAchievement("achievement_03");
            ach_showingSomeSkill = true;
        }

        if (!ach_platformPro && PlayerPrefs.GetInt("SavedLevel18") == 1){
            UnlockSteamAchievement("achievement_04");
            ach_platformPro = true;
        }

        if (!ach_legend && PlayerPrefs.GetInt("SavedLevel20") == 1){
            UnlockSteamAchievement("achievement_05");
            ach_legend = true;
        }

        // More than 199 means 200 or more deaths counted in DeathCounter.totalDeaths.
        if (!ach_bloodBorn && DeathCounter.totalDeaths > 199){
            UnlockSteamAchievement("achievement_06");
            ach_bloodBorn = true;
        }

        // More than 9 means ten coins in a single run, since totalCoins resets each scene. Only
        // Level20 with 12 and Level30 with 10 have goals that large.
        if (!ach_goldDigger && totalCoins > 9){
            UnlockSteamAchievement("achievement_07");
            ach_goldDigger = true;
        }

        // Needs a best death count of exactly 0 for each of Level1 to Level20, plus Level20 saved.
        // A level never won keeps its seeded 999999, and a level never won without dying keeps a
        // positive best, so either blocks this achievement.
        if (!ach_whatThe && PlayerPrefs.GetInt("Level1BestDeath") == 0 && PlayerPrefs.GetInt("Level2BestDeath") == 0 && PlayerPrefs.GetInt("Level3BestDeath") == 0 && PlayerPrefs.GetInt("Level4BestDeath") == 0 && PlayerPrefs.GetInt("Level5BestDeath") == 0 && PlayerPrefs.GetInt("Level6BestDeath") == 0 && PlayerPrefs.GetInt("Level7BestDeath") == 0 && PlayerPrefs.GetInt("Level8BestDeath") == 0 && PlayerPrefs.GetInt("Level9BestDeath") == 0 && PlayerPrefs.GetInt("Level10BestDeath") == 0 && PlayerPrefs.GetInt("Level11BestDeath") == 0 && PlayerPrefs.GetInt("Level12BestDeath") == 0 && PlayerPrefs.GetInt("Level13BestDeath") == 0 && PlayerPrefs.GetInt("Level14BestDeath") == 0 && PlayerPrefs.GetInt("Level15BestDeath") == 0 && PlayerPrefs.GetInt("Level16BestDeath") == 0 && PlayerPrefs.GetInt("Level17BestDeath") == 0 && PlayerPrefs.GetInt("Level18BestDeath") == 0 && PlayerPrefs.GetInt("Level19BestDeath") == 0 && PlayerPrefs.GetInt("Level20BestDeath") == 0 && PlayerPrefs.GetInt("SavedLevel20") == 1){
            UnlockSteamAchievement("achievement_08");
            ach_whatThe = true;
        }

        // Both death lines are refreshed every frame, so the loss panel shows a death as soon as
        // it is counted.
        mainUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;
        deathUI_totalDeaths.text = "Total deaths: " + DeathCounter.totalDeaths;

        // Timer text as mm:ss. Example: t = 125.4 s gives minutes 125 / 60 = 2 → "02" and seconds
        // 125 % 60 = 5 → "05", so "02:05".
        if (timerStop == false){
            float t = Time.time - startTime;

            // The int cast makes the division whole minutes and the shown seconds whole seconds;
            // currentSeconds keeps its fraction.
            string minutes = ((int)t / 60).ToString("00");
            string seconds = ((int)t % 60).ToString("00");

            currentMinutes = ((int)t / 60);
            currentSeconds = (t % 60);

            mainUI_timer.text = minutes + ":" + seconds;
        }
        // Caps the timer near one hour. Example: t = 3598.5 s gives 59 minutes and 58.5 seconds;
        // both exceed 58, so the timer stops showing "59:58". This check uses the last computed
        // values, so it also runs while the timer is stopped.
        if (currentMinutes > 58 && currentSeconds > 58){
            timerStop = true;
        }
        // Copied every frame, so the win panel always shows the frozen timer text once the timer
        // stops.
        winUI_time.text = "Your time: " + mainUI_timer.text;

        velocity = player.GetComponent<CharacterController>().velocity;

        // The controller raises playJumpNoise on a jump, and this class plays the sound and lowers
        // the flag, so each jump plays its sound once.
        if (player.playJumpNoise == true){
            soundSource.PlayOneShot(jumpNoise, PlayerPrefs.GetFloat("EffectVolume"));
            player.playJumpNoise = false;
        }
        
        // Runs before the toggle below, while paused is still true. It locks and hides the cursor
        // on the same key press that unpauses.
        if (paused == true && Input.GetKeyDown(KeyCode.Escape) || paused == true && Input.GetKeyDown("joystick button 7")){
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
        // The key toggles pause unless a loss or win is showing. Both branches play the
        // interaction sound and swap the HUD and pause UI.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown("joystick button 7")){
            if (isDead == true || showWin == true){
                Debug.Log("Cannot pause here.");
            } else {
                if (paused == false){
                    soundSource.PlayOneShot(interactionSound, PlayerPrefs.GetFloat("EffectVolume"));
                    paused = true;
                    Cursor.visible = true;
                    // timeScale 0 freezes Time.time, so the run timer stops advancing. It also
                    // halts WaitForSeconds in every running coroutine, including the caution
                    // countdown. Update keeps running, so this key check still works while paused.
                    Time.timeScale = 0;
                    player.enabled = false;
                    Cursor.lockState = CursorLockMode.None;
                    mainUI.SetActive(false);
                    pauseUI.SetActive(true);
                    if (PlayerPrefs.GetInt("ControllerMode") == 1){
                        GameObject.Find("EventSystem").GetComponent<EventSystem>().SetSelectedGameObject(GameObject.FindGameObjectWithTag("First"));
                    }
                }else{
                    soundSource.PlayOneShot(interactionSound, PlayerPrefs.GetFloat("EffectVolume"));
                    paused = false;
                    Time.timeScale = 1;
                    player.enabled = true;
                    Cursor.lockState = CursorLockMode.Locked;
                    Cursor.visible = false;
                    mainUI.SetActive(true);
                    pauseUI.SetActive(false);
                }
            }
        }

        
        // Refetched by tag each frame, so objects added later are included. Volume changes from
        // the options menu apply immediately. Every tagged object must have an AudioSource, or
        // GetComponent returns null and the volume assignment throws.
        backgroundMusics = GameObject.FindGameObjectsWithTag("BackgroundMusic");

        for (int i = 0; i < backgroundMusics.Length; i++){
            backgroundMusics[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("MusicVolume");
        }

        // Player-tagged and EffectsMusic-tagged sources follow the effect volume. Only
        // BackgroundMusic-tagged ones follow MusicVolume.
        playerVolume = GameObject.FindGameObjectsWithTag("Player");

        for (int i = 0; i < playerVolume.Length; i++){
            playerVolume[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("EffectVolume");
        }

        effectsMusics = GameObject.FindGameObjectsWithTag("EffectsMusic");

        for (int i = 0; i < effectsMusics.Length; i++){
            effectsMusics[i].GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("EffectVolume");
        }

        // The same Sensitivity preference is passed for both axes every frame, so a change in the
        // options menu applies without reopening the scene.
        player.ChangeMouseSensitivity(PlayerPrefs.GetFloat("Sensitivity"), PlayerPrefs.GetFloat("Sensitivity"));

        TotalDeathsCounter = DeathCounter.totalDeaths;


        // Coin counter text: the collected count over the level's goal. Each goal here is one more
        // than the threshold in checkWin's matching branch, so reaching the shown goal is exactly
        // what allows the win. A level name with no branch leaves the text as it was.
        if (checkLevel().Equals("Tutorial")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level1")){
            mainUI_totalCoins.text = totalCoins + "/1";
        } else if (checkLevel().Equals("Level2")){
            mainUI_totalCoins.text = totalCoins + "/2";
        } else if (checkLevel().Equals("Level3")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level4")){
            mainUI_totalCoins.text = totalCoins + "/2";
        } else if (checkLevel().Equals("Level5")){
            mainUI_totalCoins.text = totalCoins + "/2";
        } else if (checkLevel().Equals("Level6")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level7")){
            mainUI_totalCoins.text = totalCoins + "/5";
        } else if (checkLevel().Equals("Level8")){
            mainUI_totalCoins.text = totalCoins + "/7";
        } else if (checkLevel().Equals("Level9")){
            mainUI_totalCoins.text = totalCoins + "/5";
        } else if (checkLevel().Equals("Level10")){
            mainUI_totalCoins.text = totalCoins + "/9";
        } else if (checkLevel().Equals("Level11")){
            mainUI_totalCoins.text = totalCoins + "/4";
        } else if (checkLevel().Equals("Level12")){
            mainUI_totalCoins.text = totalCoins + "/2";
        } else if (checkLevel().Equals("Level13")){
            mainUI_totalCoins.text = totalCoins + "/2";
        } else if (checkLevel().Equals("Level14")){
            mainUI_totalCoins.text = totalCoins + "/4";
        } else if (checkLevel().Equals("Level15")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level16")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level17")){
            mainUI_totalCoins.text = totalCoins + "/7";
        } else if (checkLevel().Equals("Level18")){
            mainUI_totalCoins.text = totalCoins + "/4";
        } else if (checkLevel().Equals("Level19")){
            mainUI_totalCoins.text = totalCoins + "/5";
        } else if (checkLevel().Equals("Level20")){
            mainUI_totalCoins.text = totalCoins + "/12";
        } else if (checkLevel().Equals("Level21")){
            mainUI_totalCoins.text = totalCoins + "/4";
        } else if (checkLevel().Equals("Level22")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level23")){
            mainUI_totalCoins.text = totalCoins + "/6";
        } else if (checkLevel().Equals("Level24")){
            mainUI_totalCoins.text = totalCoins + "/5";
        } else if (checkLevel().Equals("Level25")){
            mainUI_totalCoins.text = totalCoins + "/6";
        } else if (checkLevel().Equals("Level26")){
            mainUI_totalCoins.text = totalCoins + "/5";
        } else if (checkLevel().Equals("Level27")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level28")){
            mainUI_totalCoins.text = totalCoins + "/4";
        } else if (checkLevel().Equals("Level29")){
            mainUI_totalCoins.text = totalCoins + "/3";
        } else if (checkLevel().Equals("Level30")){
            mainUI_totalCoins.text = totalCoins + "/10";
        }
    }
}
