/*
 * Makes a block break and come back. DestroySelf turns its colliders off at once. A coroutine then
 * hides the mesh after one second and turns the colliders and mesh back on five seconds later.
 */
using System.Collections;
using UnityEngine;

public class BreakBlockDetector : MonoBehaviour
{

    IEnumerator BreakBlockAction()
    {
        yield return new WaitForSeconds(1);
        Collider[] theColliders = gameObject.GetComponents<Collider>();
        for (var i = 0; i < theColliders.Length; i++)
        {
            theColliders[i].enabled = false;
        }
        // This line assumes a MeshRenderer is on the same object.
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        yield return new WaitForSeconds(5);
        for (var i = 0; i < theColliders.Length; i++)
        {
            theColliders[i].enabled = true;
        }
        gameObject.GetComponent<MeshRenderer>().enabled = true;
    }

    public void DestroySelf()
    {
        StartCoroutine(BreakBlockAction());
        // The colliders are also turned off here, so the block has no contact during the
        // coroutine's one-second wait.
        Collider[] theColliders = gameObject.GetComponents<Collider>();
        for (var i = 0; i < theColliders.Length; i++)
        {
            theColliders[i].enabled = false;
            
        }
    }
}
