/*
 * When the player first enters this trigger, it plays the fade cube's MoveFadeCube animation and a
 * shine sound at the saved effect volume; moving makes this happen only once.
 */
using UnityEngine;

public class MovePlatform : MonoBehaviour
{
    public bool moving = false;
    public GameObject FadeCube;
    public BlockHandler blockHandler;
    public AudioClip shine;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && moving == false)
        {
            moving = true;
            FadeCube.GetComponent<Animation>().Play("MoveFadeCube");
            blockHandler.soundSource.PlayOneShot(shine, PlayerPrefs.GetFloat("EffectVolume"));
        }
    }
}
