/*
 * Lets the player grab an object named PhysicsBlock with the left mouse button when the forward
 * ray has measured it within 11 units. The object is made kinematic and parented to the camera.
 * While it is held, E throws it along the camera's forward with throwForce, the right button drops
 * it, and any trigger entry on this object releases it.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class ThrowObject : MonoBehaviour {

    public Transform player;
    public Transform playerCam;
    bool hasPlayer = false;
    bool beingCarried = false;
    bool touched;
    Transform carried;
    public float throwForce = 10f;
    public float hitDistance;

    void Start () 
    {
	}
	
    void Update () 
    {
        RaycastHit hit;
        // hit is a local here, so when the ray misses it is empty while hitDistance keeps its old
        // value; the pickup needs a hit in this frame.
        if (Physics.Raycast (transform.position, transform.forward, out hit, 100f)) 
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            Debug.Log(hit.collider.name + ", " + hit.distance);
            hitDistance = hit.distance;
        }
        // The target is matched by name, while PickupCube matches by tag. beingCarried stops a
        // second grab while something is held.
        if (Input.GetMouseButtonDown(0) && !beingCarried && hitDistance <= 11f && hit.transform != null && hit.transform.name == "PhysicsBlock")
        {
            // Kinematic and parented to the camera, the object follows the view without physics
            // moving it.
            hit.transform.GetComponent<Rigidbody>().isKinematic = true;
            hit.transform.parent = playerCam;
            carried = hit.transform;
            beingCarried = true;
        }

        if (beingCarried)
        {
            // touched is cleared here, so each trigger entry releases the object only once. The
            // key checks below still run in the same frame.
            if (touched)
            {
                carried.GetComponent<Rigidbody>().isKinematic = false;
                carried.parent = null;
                beingCarried = false;
                touched = false;
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                carried.GetComponent<Rigidbody>().isKinematic = false;
                carried.parent = null;
                beingCarried = false;
                // AddForce uses the default ForceMode.Force, so throwForce is applied as a force
                // over one physics step rather than as a set velocity.
                carried.GetComponent<Rigidbody>().AddForce(playerCam.forward * throwForce);
            }
            else if (Input.GetMouseButtonDown(1))
            {
                carried.GetComponent<Rigidbody>().isKinematic = false;
                carried.parent = null;
                beingCarried = false;
            }
        }
    }

    /// <summary>
    /// Trigger entries count only while something is carried, so a contact made with empty hands
    /// does not release the next pickup.
    /// </summary>
    void OnTriggerEnter()
    {
        if(beingCarried)
            touched = true;
    }
}
