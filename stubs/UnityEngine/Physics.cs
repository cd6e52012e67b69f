// Stand-in for the Unity engine (UnityEngine): plain physics. Colliders are axis-aligned boxes; bodies
// move by their velocity with no gravity, rotation or collision response. StandIn.Host runs the steps.
using System;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Collider : Component
    {
        bool isEnabled = true;
        public bool isTrigger;
        public bool enabled { get => isEnabled; set => isEnabled = value; }
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
        internal virtual Vector3 Center => Vector3.zero;
        internal virtual Vector3 Size => Vector3.zero;
        internal bool Live => isEnabled && !destroyed && gameObject.activeInHierarchy;

        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            Vector3 s = transform.localScale, c = transform.position + Vector3.Scale(Center, s);
            Vector3 half = Vector3.Scale(Size, s) / 2;
            half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
            min = c - half; max = c + half;
        }

        internal bool Overlaps(Collider other)
        {
            Bounds(out Vector3 a0, out Vector3 a1);
            other.Bounds(out Vector3 b0, out Vector3 b1);
            return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
        internal override Vector3 Center => center;
        internal override Vector3 Size => size;
    }

    // An upright capsule, taken as its bounding box.
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f, height = 2;
        internal override Vector3 Center => center;
        internal override Vector3 Size => new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2);
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public bool isKinematic;
        public float mass = 1;
        public RigidbodyConstraints constraints;
        /// <summary>
        /// Velocity changes at once, as one fixed step of force; Unity applies added force in the
        /// next physics step, so velocity read right after the call is unchanged there.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public class Joint : Component
    {
        Rigidbody body;
        internal Vector3 offset;
        public float breakForce = float.PositiveInfinity;
        // The offset between the two bodies is the one they have when the body is connected.
        public Rigidbody connectedBody
        {
            get => body;
            set { body = value; if (value != null) offset = value.transform.position - transform.position; }
        }
    }

    public class FixedJoint : Joint { }

    /// <summary>
    /// Holds only the collider and face normal; Unity's hit also gives the point and distance.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) =>
            Raycast(origin, direction, out hit, maxDistance, DefaultRaycastLayers);

        // The nearest live collider that the ray enters; one that holds the origin is not hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask)
        {
            hit = default;
            direction = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Host.Live.Where(g => ((1 << g.layer) & layerMask) != 0).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.Live))
            {
                c.Bounds(out Vector3 min, out Vector3 max);
                if (Enter(origin, direction, min, max, out float t, out Vector3 normal) && t <= best)
                {
                    best = t;
                    hit = new RaycastHit { collider = c, normal = normal };
                }
            }
            return hit.collider != null;
        }

        static bool Enter(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float tEnter, out Vector3 normal)
        {
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
            tEnter = float.NegativeInfinity; normal = Vector3.zero;
            float tExit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-8f)
                {
                    if (os[i] <= mins[i] || os[i] >= maxs[i]) return false;
                    continue;
                }
                float t0 = (mins[i] - os[i]) / ds[i], t1 = (maxs[i] - os[i]) / ds[i];
                float near = Math.Min(t0, t1), far = Math.Max(t0, t1);
                if (near > tEnter)
                {
                    tEnter = near;
                    float[] n = new float[3];
                    n[i] = ds[i] > 0 ? -1 : 1;
                    normal = new Vector3(n[0], n[1], n[2]);
                }
                tExit = Math.Min(tExit, far);
            }
            return tEnter >= 0 && tEnter <= tExit;
        }
    }
}
