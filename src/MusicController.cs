/*
 * Handles the pause and options menu. The slider handlers write the music and effect volumes to
 * PlayerPrefs. The button handlers pass the call on to the player's BlockHandler, and quit resets
 * the run and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicController : MonoBehaviour
{
    public GameObject player;
    public AudioSource music;
    public AudioSource soundEffects;
    public Slider musicSlider;
    public Slider effectSlider;
    public void changeMusicVolume()
    {
        PlayerPrefs.SetFloat("MusicVolume", musicSlider.value);
    }
    public void changeEffectVolume()
    {
        PlayerPrefs.SetFloat("EffectVolume", effectSlider.value);
    }
    public void resumeButton()
    {
        player.GetComponent<BlockHandler>().resumeGame();
    }
    public void optionsButton()
    {
        player.GetComponent<BlockHandler>().optionsButton();
    }
    public void backButton()
    {
        player.GetComponent<BlockHandler>().backButton();
    }
    public void quitButton()
    {
        // Time.timeScale is static and survives a scene load, so it is set back to 1 before scene
        // 0 loads.
        Time.timeScale = 1;
        DeathCounter.totalDeaths = 0;
        Application.LoadLevel(0);
    }
    void Start()
    {
        // GetInt returns 0 for a missing key, so before HasPlayed is stored both sliders start at
        // 0.1 instead of the saved values.
        if (PlayerPrefs.GetInt("HasPlayed") == 0)
        {
            musicSlider.value = 0.1f;
            effectSlider.value = 0.1f;
        }
        else
        {
            musicSlider.value = PlayerPrefs.GetFloat("MusicVolume");
            effectSlider.value = PlayerPrefs.GetFloat("EffectVolume");
        }
    }
}
