/*
 * Saves the sensitivity slider to PlayerPrefs when it changes. At start the slider shows 0.5 until
 * HasPlayed is set, and the stored value after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class SensitivityController : MonoBehaviour
{
    public Slider sensSlider;
    public void changeSens()
    {
        PlayerPrefs.SetFloat("Sensitivity", sensSlider.value);
    }

    void Start()
    {
        if (PlayerPrefs.GetInt("HasPlayed") == 0)
            sensSlider.value = 0.5f;
        else
            sensSlider.value = PlayerPrefs.GetFloat("Sensitivity");
    }
}
