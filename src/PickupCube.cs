/*
 * Each frame it casts a 100-unit ray forward from this object to find what the player is looking
 * at. A PhysicsBlock hit closer than 3.75 units shows an interact prompt, worded for keyboard or
 * controller by the ControllerMode pref. E or Fire2Controller then toggles that block between
 * PickUp and Drop.
 */
using UnityEngine;

public class PickupCube : MonoBehaviour
{
    public PhysicsBlock block;
    public GameObject interactUI;
    /// <summary>
    /// hit is a public field, so the last RaycastHit and the target it names can be read from other
    /// objects, and SwapBlock passes it to Drop.
    /// </summary>
    public RaycastHit hit;
    public float distance;

    // Update is called once per frame
    void Update()
    {
        if (Physics.Raycast(transform.position, transform.forward, out hit, 100f))
        {
            Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
            // distance only changes when the ray hits, and every range check below uses this field
            // rather than hit.distance.
            distance = hit.distance;
        }

        // With no hit transform, the prompt is hidden and no input is read this frame.
        if (hit.transform == null)
        {
            interactUI.SetActive(false);
            return;
        }

        // ControllerMode 0 gets the key prompt and 1 gets the button prompt. Any other value falls
        // to the else branch and hides the prompt.
        if (hit.transform.tag == "PhysicsBlock" && distance < 3.75f && PlayerPrefs.GetInt("ControllerMode") == 0)
        {
            block = hit.transform.GetComponent<PhysicsBlock>();
            interactUI.GetComponent<TMPro.TextMeshProUGUI>().text = "Press [E] to interact";
            interactUI.SetActive(true);
        }
        else if (hit.transform.tag == "PhysicsBlock" && distance < 3.75f && PlayerPrefs.GetInt("ControllerMode") == 1)
        {
            block = hit.transform.GetComponent<PhysicsBlock>();
            interactUI.GetComponent<TMPro.TextMeshProUGUI>().text = "Press [RIGHT BTN] to interact";
            interactUI.SetActive(true);
        }
        else
        {
            interactUI.SetActive(false);
        }

        //Regular Controls

        if (Input.GetKeyDown(KeyCode.E) && hit.transform.tag == "PhysicsBlock" && distance < 3.75f && !block.isCarrying)
        {
            // isCarrying chooses the action, so one press of E picks up a free block and the next
            // press drops it.
            block.PickUp(hit);
        }
        else if (Input.GetKeyDown(KeyCode.E) && hit.transform.tag == "PhysicsBlock" && distance < 3.75f && block.isCarrying)
        {
            block.Drop(hit);
            Debug.Log("Dropping block");
        }

        //Controller Controls

        if (Input.GetButtonDown("Fire2Controller") && hit.transform.tag == "PhysicsBlock" && distance < 3.75f && !block.isCarrying)
        {
            // The controller button repeats the same toggle, so both inputs work whatever
            // ControllerMode is.
            block.PickUp(hit);
        }
        else if (Input.GetButtonDown("Fire2Controller") && hit.transform.tag == "PhysicsBlock" && distance < 3.75f && block.isCarrying)
        {
            block.Drop(hit);
            Debug.Log("Dropping block");
        }

    }
}
