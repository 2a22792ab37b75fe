/*
 * Spins a rigidbody wheel about its local x axis with the up and down arrow keys, and passes its
 * spin rate, scaled and clamped, to a float on an optional renderer's material.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
	private Rigidbody m_Rigidbody;

	public float acceleration;

	public Renderer motionVectorRenderer;

	private static class Uniforms
	{
		internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
	}

	void Start()
	{
		m_Rigidbody = GetComponent<Rigidbody>();
		m_Rigidbody.maxAngularVelocity = 100.0f;
	}

	// Update is called once per frame
	private void Update ()
	{
		if (Input.GetKey (KeyCode.UpArrow)) 
		{
			m_Rigidbody.AddRelativeTorque(new Vector3(-1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
		} 
		else if (Input.GetKey (KeyCode.DownArrow)) 
		{
			m_Rigidbody.AddRelativeTorque(new Vector3(1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
		}

		// Dividing by 100 matches the angular velocity cap set in Start; for example, -40 gives
		// 0.4, which the clamp below cuts to 0.25.
		var motionAmount = -m_Rigidbody.angularVelocity.x / 100f;

		if (motionVectorRenderer)
		{
			motionVectorRenderer.material.SetFloat (Uniforms._MotionAmount, Mathf.Clamp (motionAmount, -0.25f, 0.25f));
		}
	}
}
