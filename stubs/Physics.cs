// Stand-in for the Unity engine's physics (UnityEngine.Collider, BoxCollider, CharacterController,
// Rigidbody, Physics.Raycast): boxes without rotation, bodies that integrate forces each frame,
// no gravity and no collisions.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class CharacterController : Collider
    {
        /// <summary>The last move, per second.</summary>
        public Vector3 velocity { get; private set; }

        /// <summary>
        /// Moves the whole motion through everything and returns nothing, while Unity's Move stops
        /// at colliders and returns CollisionFlags.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position = transform.position + motion;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
        }
    }

    public enum ForceMode { Force, Acceleration }

    public class Rigidbody : Component
    {
        Vector3 force, torque;

        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;
        public float maxAngularVelocity { get; set; } = 7f;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => this.force = this.force + Acceleration(force, mode);

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => this.torque = this.torque + Acceleration(transform.rotation * torque, mode);

        Vector3 Acceleration(Vector3 amount, ForceMode mode) => mode == ForceMode.Force ? amount / mass : amount;

        /// <summary>One physics step: the forces of the last frame become speed, the speed motion.</summary>
        internal void Integrate(float deltaTime)
        {
            if (!isKinematic)
            {
                velocity = velocity + force * deltaTime;
                Vector3 spin = angularVelocity + torque * deltaTime;
                angularVelocity = spin.magnitude > maxAngularVelocity ? spin * (maxAngularVelocity / spin.magnitude) : spin;
                // Only the position moves, and angularVelocity never turns the transform, unlike a
                // Unity body.
                transform.position = transform.position + velocity * deltaTime;
            }
            force = torque = Vector3.zero;
        }
    }

    public struct RaycastHit
    {
        public Transform transform => collider?.transform;
        public Collider collider { get; internal set; }
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest enabled BoxCollider along the ray, boxes that hold the origin left out.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            direction = direction / direction.magnitude;
            // Only axis-aligned BoxColliders are hit, with rotation and scale ignored, while
            // Unity's ray hits every collider shape.
            foreach (BoxCollider box in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<BoxCollider>()))
            {
                if (!box.enabled) continue;
                Vector3 low = box.transform.position - box.size / 2, high = box.transform.position + box.size / 2;
                float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
                float[] lo = { low.x, low.y, low.z }, hi = { high.x, high.y, high.z };
                float near = 0, far = maxDistance;
                bool inside = true;
                for (int axis = 0; axis < 3 && near <= far; axis++)
                {
                    inside &= o[axis] > lo[axis] && o[axis] < hi[axis];
                    if (Math.Abs(d[axis]) < 1e-9f)
                    {
                        if (o[axis] < lo[axis] || o[axis] > hi[axis]) near = far + 1;
                        continue;
                    }
                    float t1 = (lo[axis] - o[axis]) / d[axis], t2 = (hi[axis] - o[axis]) / d[axis];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (inside || near > far || (hitInfo.collider != null && near >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { collider = box, distance = near };
            }
            return hitInfo.collider != null;
        }
    }
}
