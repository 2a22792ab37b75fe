/*
 * Moves any collider tagged PhysicsBlock that enters this trigger to the position of the location
 * transform.
 */
using UnityEngine;

public class PhysicsFix : MonoBehaviour
{
    public Transform location;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "PhysicsBlock")
            other.transform.position = location.position;
    }
}
