using UnityEngine;

/// <summary>
/// Groups the cubes that fade together when the player enters or leaves this fade block.
/// </summary>
public class FadeHive : MonoBehaviour
{
    public GameObject[] hive;
}
