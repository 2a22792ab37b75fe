// Stand-in for the Standard Assets first-person controller
// (UnityStandardAssets.Characters.FirstPerson.FirstPersonController), written from its callers:
// walks with the movement keys through the CharacterController, jumps, falls back to the height
// it jumped from (there is no collision world).
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        const float Gravity = -9.81f;

        public float m_WalkSpeed = 4f;
        public float m_RunSpeed = 8f;
        public float m_JumpSpeed = 7f;
        public float m_GravityMultiplier = 2f;
        public bool m_Jump;
        public Vector3 m_MoveDir;
        public bool playJumpNoise;
        public bool inJumpBlock;
        public float xSensitivity = 2f, ySensitivity = 2f;

        bool jumping;
        float groundHeight;

        public void ChangeMouseSensitivity(float x, float y)
        {
            xSensitivity = x;
            ySensitivity = y;
        }

        /// <summary>
        /// The view never turns with the mouse here, where the Standard Assets controller rotates
        /// the body and the camera through its MouseLook each frame.
        /// </summary>
        void Update()
        {
            if (!m_Jump) m_Jump = Input.GetButtonDown("Jump");
            float speed = Input.GetKey(KeyCode.LeftShift) ? m_RunSpeed : m_WalkSpeed;
            Vector3 input = new Vector3((Input.GetKey(KeyCode.D) ? 1 : 0) - (Input.GetKey(KeyCode.A) ? 1 : 0), 0,
                (Input.GetKey(KeyCode.W) ? 1 : 0) - (Input.GetKey(KeyCode.S) ? 1 : 0));
            Vector3 walk = transform.TransformDirection(input) * speed;
            m_MoveDir.x = walk.x;
            m_MoveDir.z = walk.z;
            if (jumping)
            {
                m_MoveDir.y += Gravity * m_GravityMultiplier * Time.deltaTime;
            }
            else if (m_Jump)
            {
                m_MoveDir.y = m_JumpSpeed;
                m_Jump = false;
                jumping = true;
                groundHeight = transform.position.y;
                playJumpNoise = true;
            }
            else
            {
                m_MoveDir.y = 0;
            }
            GetComponent<CharacterController>().Move(m_MoveDir * Time.deltaTime);
            if (jumping && m_MoveDir.y < 0 && transform.position.y <= groundHeight)
            {
                transform.position = new Vector3(transform.position.x, groundHeight, transform.position.z);
                jumping = false;
                m_MoveDir.y = 0;
            }
        }
    }
}
