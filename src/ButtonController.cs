/*
 * Turns death and win states into scene loads by build index, after clearing the static coin and
 * death tallies kept on BlockHandler and DeathCounter. Update watches the R and Q keys while
 * BlockHandler.isDead is set, and RetryButton, NextLevel and QuitButton are the public entry
 * points for UI buttons. Retry and advance both ask BlockHandler.checkLevel() for the current
 * level's name and match it in a long else-if chain: RetryLevel reloads the same level, and
 * NextLevelButton fades the win panel before loading the next one. The events flag, cleared in
 * Start, lets only one button action start at a time and stays set until Start runs again on a
 * newly created copy of this component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;


/// <summary>
/// As a MonoBehaviour, Unity calls its Start and Update and runs its coroutines. Those coroutines
/// stop when this GameObject is destroyed or deactivated, which matters because both load sequences
/// are coroutines.
/// </summary>
public class ButtonController : MonoBehaviour
{

    public GameObject lossUI;
    /// <summary>
    /// Must carry a CanvasGroup. NextLevelButton calls GetComponent&lt;CanvasGroup&gt;() on this
    /// object at every fade step and sets alpha on the result, so without the component the first
    /// alpha assignment throws a null reference and the advance never reaches its load.
    /// </summary>
    public GameObject winUI;
    /// <summary>
    /// Switched on only in the Level30 branch of NextLevelButton, in place of the FadeController
    /// call the other branches make. Nothing in this class switches it off again.
    /// </summary>
    public GameObject WhiteFadeOut;
    /// <summary>
    /// Switched on only in the Level20 branch of NextLevelButton, in place of the FadeController
    /// call. Like the white overlay, it is never deactivated here.
    /// </summary>
    public GameObject blackFadeOut;
    /// <summary>
    /// Guard for button actions. RetryButton and NextLevel set it once their coroutine has started,
    /// and while it is true all three button methods only log. QuitButton reads it but never sets
    /// it, and the keyboard paths in Update neither read nor set it.
    /// </summary>
    public bool events;

    /// <summary>
    /// Clears the guard whatever value the Inspector serialized into the public field. A scene
    /// freshly loaded with this component therefore accepts one retry or advance again.
    /// </summary>
    private void Start()
    {
        
        events = false;
    }

    /// <summary>
    /// Polls the keyboard every frame but acts only while the static BlockHandler.isDead is true.
    /// Nothing in this class sets or clears that flag. These key paths ignore events, so each R
    /// press stops this component's coroutines and starts a new retry, even while a button action
    /// is under way.
    /// </summary>
    private void Update()
    {
        if (BlockHandler.isDead == true)
        {
            if (Input.GetKeyDown(KeyCode.R))
            {
                // totalCoins is static and so survives the scene load. It is zeroed here so the
                // reloaded level does not start with the coins gathered before the death.
                BlockHandler.totalCoins = 0;
                // Cancels any coroutine this component started, including a NextLevelButton fade
                // or a Tutorial retry still waiting, so only the newest load sequence from this
                // object keeps running.
                StopAllCoroutines();
                StartCoroutine(RetryLevel());
                // Ends this frame's handling once a retry has begun, so a Q pressed in the same
                // frame cannot also send the player to scene 0.
                return;
            }

            if (Input.GetKeyDown(KeyCode.Q))
            {
                // Time.timeScale is a global setting that carries across scene loads, so it is put
                // back to 1 before leaving. The death tally is cleared here too, whereas the R
                // path leaves totalDeaths untouched, so deaths keep adding up across retries.
                Time.timeScale = 1;
                BlockHandler.totalCoins = 0;
                DeathCounter.totalDeaths = 0;
                // Scene 0 is the one build index that both quit paths, the Tutorial win and the
                // Level20 and Level30 wins load.
                Application.LoadLevel(0);
            }
        }
    }
    /// <summary>
    /// Reloads the current level by mapping its name to a build index: Tutorial maps to 1 and
    /// LevelN to N + 1, so Level7 loads 8 and Level30 loads 31. checkLevel() is called again for
    /// each condition until one matches, so reaching Level30 takes 31 calls. Adding or reordering
    /// scenes in the build means editing this chain and NextLevelButton's chain together.
    /// </summary>
    IEnumerator RetryLevel()
    {
        // Only this branch yields before loading. It waits 0.01 seconds of scaled time, so the
        // load comes at least a frame later and only while Time.timeScale is above zero. Every
        // other branch loads during the StartCoroutine call itself, because a coroutine runs
        // synchronously up to its first yield.
        if (BlockHandler.checkLevel().Equals("Tutorial"))
        {
            yield return new WaitForSeconds(0.01f);
            // Build index 1 is the Tutorial's own slot. It sits between scene 0, which the quit
            // paths use, and Level1 at index 2.
            Application.LoadLevel(1);
        }
        else if (BlockHandler.checkLevel().Equals("Level1"))
        {
            // Level1 sits at index 2, one past the Tutorial, and this fixes the N + 1 offset the
            // rest of the chain follows.
            Application.LoadLevel(2);
        }
        else if (BlockHandler.checkLevel().Equals("Level2"))
        {
            Application.LoadLevel(3);
        }
        else if (BlockHandler.checkLevel().Equals("Level3"))
        {
            Application.LoadLevel(4);
        }
        else if (BlockHandler.checkLevel().Equals("Level4"))
        {
            Application.LoadLevel(5);
        }
        else if (BlockHandler.checkLevel().Equals("Level5"))
        {
            // Index 6 is also where NextLevelButton sends a player who finishes Level4, so both
            // chains assume Level5 occupies that slot.
            Application.LoadLevel(6);
        }
        else if (BlockHandler.checkLevel().Equals("Level6"))
        {
            Application.LoadLevel(7);
        }
        else if (BlockHandler.checkLevel().Equals("Level7"))
        {
            Application.LoadLevel(8);
        }
        else if (BlockHandler.checkLevel().Equals("Level8"))
        {
            Application.LoadLevel(9);
        }
        else if (BlockHandler.checkLevel().Equals("Level9"))
        {
            Application.LoadLevel(10);
        }
        else if (BlockHandler.checkLevel().Equals("Level10"))
        {
            // Level10 reloads at 11, the same index NextLevelButton loads after Level9.
            Application.LoadLevel(11);
        }
        else if (BlockHandler.checkLevel().Equals("Level11"))
        {
            Application.LoadLevel(12);
        }
        else if (BlockHandler.checkLevel().Equals("Level12"))
        {
            Application.LoadLevel(13);
        }
        else if (BlockHandler.checkLevel().Equals("Level13"))
        {
            Application.LoadLevel(14);
        }
        else if (BlockHandler.checkLevel().Equals("Level14"))
        {
            Application.LoadLevel(15);
        }
        else if (BlockHandler.checkLevel().Equals("Level15"))
        {
            Application.LoadLevel(16);
        }
        else if (BlockHandler.checkLevel().Equals("Level16"))
        {
            Application.LoadLevel(17);
        }

        else if (BlockHandler.checkLevel().Equals("Level17"))
        {
            // Level17 reloads at 18. The blank lines from here on change nothing, and each branch
            // still only maps one name to one index.
            Application.LoadLevel(18);
        }

        else if (BlockHandler.checkLevel().Equals("Level18"))
        {
            Application.LoadLevel(19);
        }

        else if (BlockHandler.checkLevel().Equals("Level19"))
        {
            Application.LoadLevel(20);
        }

        else if (BlockHandler.checkLevel().Equals("Level20"))
        {
            Application.LoadLevel(21);
        }

        else if (BlockHandler.checkLevel().Equals("Level21"))
        {
            // Index 22 is reached in this class only by retrying Level21. NextLevelButton sends a
            // Level20 win to scene 0 rather than to 22, so nothing here advances a player into
            // Level21.
            Application.LoadLevel(22);
        }

        else if (BlockHandler.checkLevel().Equals("Level22"))
        {
            Application.LoadLevel(23);
        }

        else if (BlockHandler.checkLevel().Equals("Level23"))
        {
            Application.LoadLevel(24);
        }

        else if (BlockHandler.checkLevel().Equals("Level24"))
        {
            Application.LoadLevel(25);
        }

        else if (BlockHandler.checkLevel().Equals("Level25"))
        {
            // Level25 at 26 keeps the same N + 1 rule the chain has used since Level1, unaffected
            // by the Level20 ending in NextLevelButton.
            Application.LoadLevel(26);
        }

        else if (BlockHandler.checkLevel().Equals("Level26"))
        {
            Application.LoadLevel(27);
        }

        else if (BlockHandler.checkLevel().Equals("Level27"))
        {
            Application.LoadLevel(28);
        }

        else if (BlockHandler.checkLevel().Equals("Level28"))
        {
            Application.LoadLevel(29);
        }

        else if (BlockHandler.checkLevel().Equals("Level29"))
        {
            Application.LoadLevel(30);
        }

        else if (BlockHandler.checkLevel().Equals("Level30"))
        {
            // Index 31 is the highest this chain loads. NextLevelButton also reaches it from
            // Level29, and a Level30 win goes to scene 0 instead.
            Application.LoadLevel(31);
        }

        else
        {
            // Reached when checkLevel() returns a name not listed above. No scene loads. When the
            // retry came from RetryButton, events stays true, so from then on this scene's buttons
            // only log until a new copy of this component runs Start.
            Debug.Log("Error");
        }
    }

    /// <summary>
    /// Plays the win exit and advances. Each branch starts a screen fade, steps winUI's alpha from
    /// 0.9 down to 0.1 across nine 0.05-second waits, clears the death tally, sets alpha to 0,
    /// waits three seconds and loads a build index. In scaled time from the call: 0.9 is set at
    /// once, 0.1 at 0.40 s, 0 at 0.45 s, and the load comes at 3.45 s at the earliest.
    /// </summary>
    IEnumerator NextLevelButton()
    {
        // Finishing the Tutorial returns to scene 0 rather than to Level1's index 2. It is also
        // the only branch that calls FadeController.Instance.FadeIn, just before that load.
        if (BlockHandler.checkLevel().Equals("Tutorial"))
        {
            // FadeOut is called, not yielded on, so this coroutine carries on with its own timed
            // steps straight away, whatever the controller does with the value 1.
            FadeController.Instance.FadeOut(1);
            // The first alpha is set in the same frame StartCoroutine is called. Whatever alpha
            // winUI had before, the panel drops straight to 0.9 rather than fading from 1.
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            // WaitForSeconds counts scaled time, so each of these steps, and the three-second hold
            // below, advances only while Time.timeScale is above zero.
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            // totalDeaths is static and outlives the scene load, so it is cleared here, after the
            // visible fade, and any deaths added before this step are wiped with it. The coins
            // were already zeroed by NextLevel before this coroutine started.
            DeathCounter.totalDeaths = 0;
            // Alpha 0 makes the panel fully transparent but leaves the CanvasGroup's interactable
            // and blocksRaycasts settings as they were.
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            // Holds for three seconds between the hidden panel and the scene change. This accounts
            // for most of the roughly 3.45 s the whole branch takes.
            yield return new WaitForSeconds(3);
            // FadeIn(1) is called in the same coroutine step as the load that follows, so no frame
            // passes between the two calls.
            FadeController.Instance.FadeIn(1);
            Application.LoadLevel(0);
            
        }
        else if (BlockHandler.checkLevel().Equals("Level1"))
        {
            // Level1, which retries at index 2, advances to 3, the slot RetryLevel uses for
            // Level2. From here through Level19 the target is N + 2, one past the level's own
            // retry index.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(3);
        }

        else if (BlockHandler.checkLevel().Equals("Level2"))
        {
            // Level2 goes to 4. The fade, reset and wait steps below are the same as in the Level1
            // branch, so a change to the timing has to be repeated in every branch.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(4);
        }

        else if (BlockHandler.checkLevel().Equals("Level3"))
        {
            // Level3 goes to 5. GetComponent is called again at each step, so winUI must keep its
            // CanvasGroup for the full 3.45 s, not just when the coroutine begins.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(5);
        }

        else if (BlockHandler.checkLevel().Equals("Level4"))
        {
            // Level4 goes to 6, which RetryLevel treats as Level5's slot. Inserting a scene into
            // the build order shifts the targets of both chains.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(6);
        }

        else if (BlockHandler.checkLevel().Equals("Level5"))
        {
            // Level5 goes to 7. By the time this branch is chosen, checkLevel() has been called
            // six times: for Tutorial and for Level1 through Level5.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(7);
        }

        else if (BlockHandler.checkLevel().Equals("Level6"))
        {
            // Level6 goes to 8. The coins were cleared when the button was clicked, so they read
            // zero during this whole exit, not only after the load.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(8);
        }

        else if (BlockHandler.checkLevel().Equals("Level7"))
        {
            // Level7 goes to 9, one past its own retry index of 8.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(9);
        }

        else if (BlockHandler.checkLevel().Equals("Level8"))
        {
            // Level8 goes to 10. Between Level1 and Level19 the branches differ only in the index
            // passed to the final load.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(10);
        }

        else if (BlockHandler.checkLevel().Equals("Level9"))
        {
            // Level9 goes to 11. winUI is never deactivated in any branch; it is only made
            // transparent.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(11);
        }

        else if (BlockHandler.checkLevel().Equals("Level10"))
        {
            // Level10 goes to 12, the slot RetryLevel uses for Level11.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(12);
        }

        else if (BlockHandler.checkLevel().Equals("Level11"))
        {
            // Level11 goes to 13. If the R key is pressed during this exit while
            // BlockHandler.isDead is true, Update's StopAllCoroutines ends this fade and a retry
            // runs instead, since that path ignores events.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(13);
        }

        else if (BlockHandler.checkLevel().Equals("Level12"))
        {
            // Level12 goes to 14. The load is the last statement in the branch, so nothing in this
            // coroutine runs after it.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(14);
        }

        else if (BlockHandler.checkLevel().Equals("Level13"))
        {
            // Level13 goes to 15, matching RetryLevel's slot for Level14.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(15);
        }

        else if (BlockHandler.checkLevel().Equals("Level14"))
        {
            // Level14 goes to 16. The fade takes 0.45 s here just as in the other branches, since
            // every step waits the same 0.05 s.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(16);
        }

        else if (BlockHandler.checkLevel().Equals("Level15"))
        {
            // Level15 goes to 17, two above its name's number, like every branch from Level1 to
            // Level19.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(17);
        }

        else if (BlockHandler.checkLevel().Equals("Level16"))
        {
            // Level16 goes to 18, the slot RetryLevel assigns to Level17.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(18);
        }

        else if (BlockHandler.checkLevel().Equals("Level17"))
        {
            // Level17 goes to 19.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(19);
        }

        else if (BlockHandler.checkLevel().Equals("Level18"))
        {
            // Level18 goes to 20, which RetryLevel treats as Level19's slot.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(20);
        }

        else if (BlockHandler.checkLevel().Equals("Level19"))
        {
            // Level19 goes to 21, Level20's retry slot. This is the last N + 2 step before the
            // Level20 ending breaks the pattern.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(21);
        }

        else if (BlockHandler.checkLevel().Equals("Level20"))
        {
            // Level20 ends the first run of levels. It switches on blackFadeOut instead of calling
            // FadeController and goes back to scene 0 instead of loading index 22.
            blackFadeOut.SetActive(true);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            // The load call returns, and the statement after it still runs in the same coroutine
            // step, so the flag below is written even though it follows the load.
            Application.LoadLevel(0);
            // Stores 1 under the key JustWon in PlayerPrefs. Nothing in this class reads or clears
            // that key.
            PlayerPrefs.SetInt("JustWon", 1);
        }

        else if (BlockHandler.checkLevel().Equals("Level21"))
        {
            // Level21 goes to 23, Level22's retry slot, which brings back the N + 2 offset after
            // the Level20 exception.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(23);
        }

        else if (BlockHandler.checkLevel().Equals("Level22"))
        {
            // Level22 goes to 24.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(24);
        }

        else if (BlockHandler.checkLevel().Equals("Level23"))
        {
            // Level23 goes to 25, the slot RetryLevel uses for Level24.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(25);
        }

        else if (BlockHandler.checkLevel().Equals("Level24"))
        {
            // Level24 goes to 26.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(26);
        }

        else if (BlockHandler.checkLevel().Equals("Level25"))
        {
            // Level25 goes to 27. With checkLevel() called once per condition, choosing this
            // branch takes 27 calls.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(27);
        }

        else if (BlockHandler.checkLevel().Equals("Level26"))
        {
            // Level26 goes to 28.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(28);
        }

        else if (BlockHandler.checkLevel().Equals("Level27"))
        {
            // Level27 goes to 29, matching RetryLevel's slot for Level28.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(29);
        }

        else if (BlockHandler.checkLevel().Equals("Level28"))
        {
            // Level28 goes to 30.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(30);
        }

        else if (BlockHandler.checkLevel().Equals("Level29"))
        {
            // Level29 goes to 31, the highest index either chain loads and Level30's retry slot.
            FadeController.Instance.FadeOut(1f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            Application.LoadLevel(31);
        }

        else if (BlockHandler.checkLevel().Equals("Level30"))
        {
            // Level30 ends the second run in the same way Level20 ends the first, but it uses the
            // white overlay and the key JustWonDLC.
            WhiteFadeOut.SetActive(true);
            winUI.GetComponent<CanvasGroup>().alpha = 0.9f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.8f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.7f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.6f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.5f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.4f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.3f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.2f;
            yield return new WaitForSeconds(0.05f);
            winUI.GetComponent<CanvasGroup>().alpha = 0.1f;
            yield return new WaitForSeconds(0.05f);
            DeathCounter.totalDeaths = 0;
            winUI.GetComponent<CanvasGroup>().alpha = 0;
            yield return new WaitForSeconds(3);
            // Unlike the Level20 branch, the PlayerPrefs flag here is written before the load
            // rather than after it.
            PlayerPrefs.SetInt("JustWonDLC", 1);
            Application.LoadLevel(0);
        }

        else
        {
            // For an unrecognised name this only logs, ends the coroutine and loads nothing.
            // Because NextLevel has already set events, this scene's buttons only log from then
            // on.
            Debug.Log("Error");
        }
    }

    /// <summary>
    /// Button entry point for a retry. The coins are reset and this component's coroutines stopped
    /// before RetryLevel starts. events is set after StartCoroutine returns, which for every level
    /// except the Tutorial is after the load call has already been made.
    /// </summary>
    public void RetryButton()
    {
        // A second click before the scene changes, for example during the Tutorial's 0.01 s wait
        // or the win exit, takes the else branch and only logs.
        if (events == false)
        {
            BlockHandler.totalCoins = 0;
            StopAllCoroutines();
            StartCoroutine(RetryLevel());
            events = true;
       
        }
        else
        {
            Debug.Log("Event already occuring.");
        }
    }

    /// <summary>
    /// Button entry point for advancing. It does not call StopAllCoroutines, so the events flag
    /// alone keeps a second advance or a RetryButton click from starting during the 3.45 s exit.
    /// </summary>
    public void NextLevel()
    {
        if (events == false)
        {
            BlockHandler.totalCoins = 0;
            // Runs the first step of NextLevelButton immediately, which starts the screen fade and
            // sets alpha to 0.9 before events is set on the next line.
            StartCoroutine(NextLevelButton());
            events = true;
            
        }
        else
        {
            Debug.Log("Event already occuring.");
        }
    }

    /// <summary>
    /// Leaves for scene 0 at once, with no fade. It is refused while a retry or advance is under
    /// way but never sets the guard itself. timeScale, coins and deaths are all reset first because
    /// each is static or global and would otherwise carry into the menu scene.
    /// </summary>
    public void QuitButton()
    {
        if (events == false)
        {
            Time.timeScale = 1;
            BlockHandler.totalCoins = 0;
            DeathCounter.totalDeaths = 0;
            Application.LoadLevel(0);
        }
        else
        {
            Debug.Log("Event already occuring.");
        }
    }


}
