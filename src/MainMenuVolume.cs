using UnityEngine;

public class MainMenuVolume : MonoBehaviour
{
    public AudioSource music;
    public AudioSource soundEffects;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so a slider change saved to PlayerPrefs takes effect here at once; a
        // missing key gives volume 0.
        music.volume = PlayerPrefs.GetFloat("MusicVolume");
        soundEffects.volume = PlayerPrefs.GetFloat("EffectVolume");
    }
}
