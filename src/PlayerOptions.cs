using UnityEngine;

/// <summary>
/// Holds static default values for volume (1) and sensitivity (2); changeVolume has an empty body.
/// </summary>
public static class PlayerOptions
{
    public static float volume = 1f;
    public static float sensitivity = 2f;

    public static void changeVolume()
    {
        
    }
}
