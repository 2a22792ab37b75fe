/*
 * Moves the object right and then left along its local X axis, reversing about every `time`
 * seconds, using the same flag-and-coroutine scheme as BlockLeftRight.
 */
using System.Collections;
using UnityEngine;

public class BlockRightLeft : MonoBehaviour
{
    public float time = 1.0f;
    public float speed = 5.0f;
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
            transform.Translate(Vector3.right * (Time.deltaTime * speed));
            // A new coroutine starts every frame, and the first to finish flips moving, so with
            // speed 5 and time 1 each leg covers about 5 units.
            StartCoroutine(StartMovementUp());
        }
        else if (moving)
        {
            transform.Translate(Vector3.left * (Time.deltaTime * speed));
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
