using UnityEngine;

/// <summary>
/// A block the player can carry. PickupCube calls PickUp and Drop; SwapBlock drops it before it
/// changes type.
/// </summary>
public class PhysicsBlock : MonoBehaviour
{
    public bool isCarrying;
    /// <summary>
    /// The player's camera. A carried block is parented to it, so it moves with the player's view.
    /// </summary>
    public Transform playerCam;

    public void PickUp(RaycastHit hit)
    {
        // Kinematic keeps the block still in the hand instead of drifting with its own velocity.
        GetComponent<Rigidbody>().isKinematic = true;
        transform.parent = playerCam;
        isCarrying = true;
    }

    public void Drop(RaycastHit hit)
    {
        GetComponent<Rigidbody>().isKinematic = false;
        transform.parent = null;
        isCarrying = false;
    }
}
