/*
 * Toggles a gravity flag kept on the shared block handler: activating zeroes the player's gravity
 * multiplier and pushes the player upward, and deactivating restores a multiplier of 2. Update
 * keeps isActive in step with that flag, so every block on the handler follows a toggle.
 */
using UnityEngine;

public class GravityBlock : MonoBehaviour 
{

	public BlockHandler blockHandler;
	public bool isActive = false;
	public AudioClip activate;
	public AudioClip deactivate;


	public void TestGravity()
	{
		if (blockHandler.gravityActivated == true)
		{
			Deactivate();
		}
		else
		{
			Activate();
		}
	}

	private void Update()
	{
		// Force activation or deactivation of blocks
		if (isActive == false && blockHandler.gravityActivated == true)
		{
			Activate();
		} 
		else if (isActive == true && blockHandler.gravityActivated == false)
		{
			Deactivate();
		}
	}


	public void Activate()
	{
		// While an animation is playing nothing changes; a block whose state lags the handler flag
		// has Update call this every frame until it goes through.
		if (GetComponent<Animation>().isPlaying == false)
		{
			GetComponent<Animation>().Play("GravityCubeOut");
			blockHandler.player.m_GravityMultiplier = 0.0f;
			blockHandler.player.GetComponent<Rigidbody>().AddForce(0, 100000f, 0);
			blockHandler.player.m_Jump = true;
			blockHandler.gravityActivated = true;
			isActive = true;
		}
	}


	public void Deactivate()
	{
		if (GetComponent<Animation>().isPlaying == false)
		{
			GetComponent<Animation>().Play("GravityCubeIn");
			blockHandler.player.m_GravityMultiplier = 2.0f;
			blockHandler.gravityActivated = false;
			blockHandler.player.m_Jump = false;
			isActive = false;
		}
	}
}
