/*
 * Moves the object up and then down along its local Y axis, reversing about every `time` seconds,
 * using the same flag-and-coroutine scheme as the horizontal movers.
 */
using System.Collections;
using UnityEngine;

public class BlockUpDown : MonoBehaviour
{
    public float time = 1.0f;
    public float speed = 5.0f;
    /// <summary>
    /// False moves up and true moves down; Update reads it every frame.
    /// </summary>
    public bool moving;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {      

        if (!moving)
        {
            transform.Translate(Vector3.up * (Time.deltaTime * speed));
            StartCoroutine(StartMovementUp());
        }
        else if (moving)
        {
            transform.Translate(Vector3.down * (Time.deltaTime * speed));
            StartCoroutine(StartMovementDown());
        }


    }

    IEnumerator StartMovementUp()
    {

        yield return new WaitForSeconds(time);
        moving = true;
    }
    IEnumerator StartMovementDown()
    {

        yield return new WaitForSeconds(time);
        moving = false;
    }

}
