/*
 * Moves the object back and forth along its local X axis, left first, reversing about every `time`
 * seconds. Each frame Update moves it by the elapsed time and starts a timer coroutine that later
 * sets the `moving` flag, which picks the direction for later frames. On "Level19" the object
 * named "BigCube" switches to a fixed 2.75 units per second once BlockHandler.totalCoins exceeds
 * 2.
 */
using System.Collections;
using UnityEngine;

public class BlockLeftRight : MonoBehaviour
{
    /// <summary>
    /// Seconds each timer coroutine waits before it sets the direction flag.
    /// </summary>
    public float time = 1.0f;
    public float speed = 5.0f;
    /// <summary>
    /// False moves left and true moves right; only the coroutines change it.
    /// </summary>
    public bool moving;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Both strings must match exactly, so any other level or object name uses the plain
        // speed-based branch below.
        if (BlockHandler.checkLevel().Equals("Level19") && gameObject.name.Equals("BigCube"))
        {
            if(BlockHandler.totalCoins > 2)
            {
                if(!moving)
                {
                    // The fixed rate replaces speed, so with time 1 each leg covers about 2.75
                    // units.
                    transform.Translate(Vector3.left * (Time.deltaTime * 2.75f));
                    StartCoroutine(StartMovementUp());
                }
                else if(moving)
                {
                    transform.Translate(Vector3.right * (Time.deltaTime * 2.75f));
                    StartCoroutine(StartMovementDown());
                }
            }
            else
            {
                if (!moving)
                {
                    transform.Translate(Vector3.left * (Time.deltaTime * speed));
                    StartCoroutine(StartMovementUp());
                }
                else if (moving)
                {
                    transform.Translate(Vector3.right * (Time.deltaTime * speed));
                    StartCoroutine(StartMovementDown());
                }
            }


        }
        else
        {
            if (!moving)
            {
                transform.Translate(Vector3.left * (Time.deltaTime * speed));
                StartCoroutine(StartMovementUp());
            }
            else if (moving)
            {
                transform.Translate(Vector3.right * (Time.deltaTime * speed));
                StartCoroutine(StartMovementDown());
            }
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
