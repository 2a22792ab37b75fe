using UnityEngine;

/// <summary>
/// A coin in the level. BlockHandler counts it on touch and then calls CoinDestroy.
/// </summary>
public class CoinPickup : MonoBehaviour
{
    public void CoinDestroy()
    {
        // The coin leaves the scene at the end of the frame, so it can only be counted once.
        Destroy(gameObject);
    }
}
