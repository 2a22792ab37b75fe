/*
 * Spins the object about its local Y axis at `speed` degrees per second.
 */
using UnityEngine;
public class BlockRotate : MonoBehaviour
{
    public int speed = 100;

    void Update()
    {
        transform.Rotate(Vector3.up * speed * Time.deltaTime);
    }
}
