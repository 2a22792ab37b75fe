/*
 * Switches a block between two types without end. The coroutine Start applies the type picked by
 * the phase-one flags and waits, then applies the phase-two type and waits, then starts itself
 * again. Each switch first clears what a physics phase left behind: the Rigidbody, the light, the
 * outline and any cube being carried. It then plays a change sound and sets the material, collider
 * size and tag, and turns the collider back on after 0.1 seconds. The trigger callbacks track
 * whether the player is inside, so the jump settings can be reset when the block changes under
 * them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SwapBlock : MonoBehaviour
{
    /// <summary>
    /// bigRed sets the death collider to 1.4 in x and z in both phases. Without it the width is 1.2
    /// in phase one and 1.3 in phase two.
    /// </summary>
    public bool bigRed = false;

    /// <summary>
    /// Phase-one flags. Only the first true flag in the if-else chain in Start counts, checked in
    /// this order: caution, nothing, jump11, jump12, jump1, win, red, slime, fade, top, down,
    /// gravity, physics.
    /// </summary>
    public bool isBreak1;
    public bool isCaution1;
    public bool isWin1;
    public bool isRed1;
    public bool isJump1;
    public bool isSlime1;
    public bool isFade1;
    public bool isTop1;
    public bool isDown1;
    public bool isDeath1;
    public bool isGravity1;
    public bool isPhysics1;
    public bool isNothing1;
    public bool isJump11;
    public bool isJump12;

    /// <summary>
    /// Phase-two flags, read with the same first-match rule. Here isJump2 is checked before
    /// isJump22.
    /// </summary>
    public bool isBreak2;
    public bool isCaution2;
    public bool isWin2;
    public bool isRed2;
    public bool isJump2;
    public bool isSlime2;
    public bool isFade2;
    public bool isTop2;
    public bool isDown2;
    public bool isDeath2;
    public bool isGravity2;
    public bool isPhysics2;
    public bool isNothing2;
    public bool isJump22;

    /// <summary>
    /// True while the player is inside a trigger on this object. Each switch reads it to put the
    /// player's jump speed back to 7 and clear both inJumpBlock flags.
    /// </summary>
    public bool isInJumpBlock = false;

    public GameObject physicsLight;

    public Material breakBlock;
    public Material caution;
    public Material win;
    public Material jump;
    public Material red;
    public Material slime;
    public Material fade;
    public Material top;
    public Material down;
    public Material gravity;
    public Material physics;
    public BlockHandler blockHandler;
    /// <summary>
    /// Drop receives the RaycastHit that pickupCube keeps when a carried block changes type.
    /// </summary>
    public PickupCube pickupCube;

    public AudioClip change;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            isInJumpBlock = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            isInJumpBlock = false;
        }
    }

    /// <summary>
    /// Seconds each phase is held after its collider returns. One full cycle therefore takes 2 ×
    /// (0.1 + timeToWait): 10.2 s at the default of 5.
    /// </summary>
    public float timeToWait = 5f;

    /// <summary>
    /// Returning IEnumerator makes Unity run Start as a coroutine. It also starts itself again at
    /// the end, so its body is one full two-phase cycle.
    /// </summary>
    IEnumerator Start()
    {
        Destroy(GetComponent<Rigidbody>());
        GetComponent<Outline>().enabled = false;
        physicsLight.SetActive(false);
        // The collider stays off while its size and tag change. It comes back on only after the
        // 0.1 s wait below.
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<MeshRenderer>().enabled = true;
        // If the player is standing in the block as it switches, jump speed returns to 7 and both
        // jump flags clear, on the player and on blockHandler.
        if (isInJumpBlock)
        {
            blockHandler.player.m_JumpSpeed = 7f;
            blockHandler.player.playJumpNoise = false;
            blockHandler.player.inJumpBlock = false;
            blockHandler.inJumpBlock = false;
        }
        // A carried cube is dropped before its type changes. Drop receives the last hit stored by
        // pickupCube.
        if (GetComponent<PhysicsBlock>().isCarrying)
        {
            GetComponent<PhysicsBlock>().Drop(pickupCube.hit);
        }
        // The change sound uses the saved effect volume from PlayerPrefs.
        GetComponent<AudioSource>().PlayOneShot(change, PlayerPrefs.GetFloat("EffectVolume"));

       


        // First match wins: with both isCaution1 and isJump1 set, only the caution branch runs.
        if (isCaution1)
        {
            GetComponent<MeshRenderer>().material = caution;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "CautionBlock";
        }
        else if (isNothing1)
        {
            // The empty type turns off the renderer and the collider and keeps the current
            // material and size.
            GetComponent<MeshRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            transform.tag = "Nothing";
        }
        else if (isJump11)
        {
            // The jump variants differ only in collider size: 1.3 × 2.05 × 1.3 here, 2.35 tall in
            // isJump12, and a 2.05 cube in isJump1.
            GetComponent<MeshRenderer>().material = jump;
            GetComponent<BoxCollider>().size = new Vector3(1.3f, 2.05f, 1.3f);
            transform.tag = "JumpBlock";
        }
        else if (isJump12)
        {
            GetComponent<MeshRenderer>().material = jump;
            GetComponent<BoxCollider>().size = new Vector3(1.3f, 2.35f, 1.3f);
            transform.tag = "JumpBlock";
        }
        else if (isJump1)
        {
            GetComponent<MeshRenderer>().material = jump;
            GetComponent<BoxCollider>().size = new Vector3(2.05f, 2.05f, 2.05f);
            transform.tag = "JumpBlock";
        }
        else if (isWin1)
        {
            GetComponent<MeshRenderer>().material = win;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "WinBlock";
        }
        else if (isRed1)
        {
            // The death collider is 1.75 tall, lower than the 2.05 used by most other types.
            GetComponent<MeshRenderer>().material = red;
            if (bigRed)
                GetComponent<BoxCollider>().size = new Vector3(1.4f, 1.75f, 1.4f);
            else
                GetComponent<BoxCollider>().size = new Vector3(1.2f, 1.75f, 1.2f);
            transform.tag = "DeathBlock";
        }
        else if (isSlime1)
        {
            GetComponent<MeshRenderer>().material = slime;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "SlugBlock";
        }
        else if (isFade1)
        {
            GetComponent<MeshRenderer>().material = fade;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "FadeBlock";
            // Fade is the only type that turns the outline on. Every switch turns it off again
            // first.
            GetComponent<Outline>().enabled = true;
        }
        else if (isTop1)
        {
            GetComponent<MeshRenderer>().material = top;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "TopBlock";
        }
        else if (isDown1)
        {
            GetComponent<MeshRenderer>().material = down;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "DownBlock";
        }
        else if (isGravity1)
        {
            GetComponent<MeshRenderer>().material = gravity;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "GravityBlock";
        }
        else if (isPhysics1)
        {
            GetComponent<MeshRenderer>().material = physics;
            transform.tag = "PhysicsBlock";
            GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            // A physics block becomes a free 1x1x1 body with a light; the switch to phase two
            // removes the Rigidbody again.
            gameObject.AddComponent<Rigidbody>();
            physicsLight.SetActive(true);
        }
        else
        {
            // With no phase-one flag set, the block keeps its current material and tag and only
            // gets the default 1.75 × 2.05 × 1.75 collider.
            Debug.Log("No 1st block selected");
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
        }
        // This 0.1 s wait is the only time in each phase when the block has no active collider.
        yield return new WaitForSeconds(0.1f);
        GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(timeToWait);
        // The same jump reset runs for the second switch, again only when the player is inside.
        if (isInJumpBlock)
        {
            blockHandler.player.m_JumpSpeed = 7f;
            blockHandler.player.playJumpNoise = false;
            blockHandler.player.inJumpBlock = false;
            blockHandler.inJumpBlock = false;
        }
        // The mesh is shown again, so after an empty phase one the block reappears before phase
        // two is applied.
        GetComponent<MeshRenderer>().enabled = true;
        GetComponent<Outline>().enabled = false;
        // As at the start of each pass, a physics phase's body and light go, and a carried cube is
        // dropped before the block changes type.
        Destroy(GetComponent<Rigidbody>());
        physicsLight.SetActive(false);
        if (GetComponent<PhysicsBlock>().isCarrying)
        {
            GetComponent<PhysicsBlock>().Drop(pickupCube.hit);
        }
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<AudioSource>().PlayOneShot(change, PlayerPrefs.GetFloat("EffectVolume"));



        // Phase two follows the same first-match rule, starting with isCaution2.
        if (isCaution2)
        {
            GetComponent<MeshRenderer>().material = caution;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "CautionBlock";
        }
        else if (isNothing2)
        {
            GetComponent<MeshRenderer>().enabled = false;
            GetComponent<BoxCollider>().enabled = false;
            transform.tag = "Nothing";
        }
        else if (isJump2)
        {
            // The phase-two jump is 2.05 wide and 2.35 tall. isJump22 below uses the 1.3 × 2.05 ×
            // 1.3 size of isJump11.
            GetComponent<MeshRenderer>().material = jump;
            GetComponent<BoxCollider>().size = new Vector3(2.05f, 2.35f, 2.05f);
            transform.tag = "JumpBlock";
        }
        else if (isJump22)
        {
            GetComponent<MeshRenderer>().material = jump;
            GetComponent<BoxCollider>().size = new Vector3(1.3f, 2.05f, 1.3f);
            transform.tag = "JumpBlock";
        }
        else if (isWin2)
        {
            GetComponent<MeshRenderer>().material = win;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "WinBlock";
        }
        else if (isRed2)
        {
            GetComponent<MeshRenderer>().material = red;
            if (bigRed)
                GetComponent<BoxCollider>().size = new Vector3(1.4f, 1.75f, 1.4f);
            else
                GetComponent<BoxCollider>().size = new Vector3(1.3f, 1.75f, 1.3f);
            transform.tag = "DeathBlock";
        }
        else if (isSlime2)
        {
            GetComponent<MeshRenderer>().material = slime;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "SlugBlock";
        }
        else if (isFade2)
        {
            GetComponent<MeshRenderer>().material = fade;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "FadeBlock";
            GetComponent<Outline>().enabled = true;
        }
        else if (isTop2)
        {
            GetComponent<MeshRenderer>().material = top;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "TopBlock";
        }
        else if (isDown2)
        {
            GetComponent<MeshRenderer>().material = down;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "DownBlock";
        }
        else if (isGravity2)
        {
            GetComponent<MeshRenderer>().material = gravity;
            GetComponent<BoxCollider>().size = new Vector3(1.75f, 2.05f, 1.75f);
            transform.tag = "GravityBlock";
        }
        else if (isPhysics2)
        {
            GetComponent<MeshRenderer>().material = physics;
            transform.tag = "PhysicsBlock";
            GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            gameObject.AddComponent<Rigidbody>();
            physicsLight.SetActive(true);
        }
        else
        {
            // Unlike the phase-one default, no size is set here, so the collider keeps its
            // phase-one size.
            Debug.Log("No 2nd block selected");
        }
        yield return new WaitForSeconds(0.1f);
        GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(timeToWait);
        // Starts a fresh run of Start from the top, and this run then ends, so the cycle repeats
        // without any loop statement.
        StartCoroutine(Start());
    }
}
