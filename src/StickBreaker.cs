/*
 * On the player's first entry into this trigger, it hides every object in sticks and plays the
 * break sound once at the saved effect volume. Setting broken to true makes later entries do
 * nothing.
 */
using UnityEngine;

public class StickBreaker : MonoBehaviour
{
    public GameObject[] sticks;
    public BlockHandler blockHandler;
    public AudioClip breakSFX;
    public bool broken = false;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && broken == false)
        {
            broken = true;
            for (int i = 0; i < sticks.Length; i++)
            {
                sticks[i].SetActive(false);
            }
            blockHandler.soundSource.PlayOneShot(breakSFX, PlayerPrefs.GetFloat("EffectVolume"));
        }
    }
}
