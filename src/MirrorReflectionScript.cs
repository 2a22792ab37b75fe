/*
 * Finds the MirrorCameraScript among this object's parent and its children, and asks it to render
 * the mirror whenever this renderer is about to be drawn.
 */
using UnityEngine;


public class MirrorReflectionScript : MonoBehaviour
{

    private MirrorCameraScript childScript;



    void Start()
    {
        childScript = this.gameObject.transform.parent.gameObject.GetComponentInChildren<MirrorCameraScript>();
        if (childScript == null)
        {
            Debug.LogError("Child script (MirrorCameraScript) should be in sibling object");
        }
    }

    void OnWillRenderObject()
    {
        childScript.RenderMirror();
    }


}
