// Stand-in for the renderer-effect store assets (Outline, MirrorCameraScript): plain behaviours;
// the mirror camera counts the renders it was asked for.
using UnityEngine;

public class Outline : MonoBehaviour
{
}

public class MirrorCameraScript : MonoBehaviour
{
    public int renders;

    public void RenderMirror() => renders++;
}
