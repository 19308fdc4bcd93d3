// Stand-in for Unity 4's physics and camera (the engine is not here): sphere and box colliders sized
// by their object's scale, Raycast, OverlapSphere and once-a-frame contact messages. Rigidbody keeps
// its values; the one motion it has is a fall under gravity that stops where the body would come to
// touch another collider, so that solid spheres drop when the floor goes. Forces are only recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public class Collision
    {
        public Collider collider;
        public GameObject gameObject { get { return collider.gameObject; } }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true, isKinematic;
        bool sleeping;
        public Vector3 accumulatedForce;
        public void AddForce(Vector3 force) { accumulatedForce += force; sleeping = false; }
        /// <summary>
        /// The torque is ignored and the call only wakes the body, unlike Unity, which sets the
        /// body spinning.
        /// </summary>
        public void AddTorque(Vector3 torque) { sleeping = false; }
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier)
        {
            // Radius and upwardsModifier are ignored, and the full force is added whatever the
            // distance. Unity scales the force down with distance and applies nothing outside the
            // radius.
            AddForce((transform.position - position).normalized * force);
        }
        public void Sleep() { sleeping = true; }
        public void WakeUp() { sleeping = false; }
        public bool IsSleeping() { return sleeping; }
    }

    public abstract class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) if (t.rigidbody) return t.rigidbody; return null; }
        }
        internal abstract bool Contains(Vector3 p);
        internal abstract bool RayHit(Ray ray, float max, out float distance);
        internal abstract Vector3 ClosestPoint(Vector3 p);
        internal abstract bool Overlaps(Collider other);
        internal bool Live { get { return enabled && gameObject.InScene && gameObject.activeInHierarchy; } }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal Vector3 WorldCenter { get { return transform.position; } }
        internal float WorldRadius
        {
            get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); }
        }
        internal override bool Contains(Vector3 p) { return Vector3.Distance(p, WorldCenter) < WorldRadius; }
        internal override Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 d = p - WorldCenter;
            return d.magnitude <= WorldRadius ? p : WorldCenter + d.normalized * WorldRadius;
        }
        internal override bool RayHit(Ray ray, float max, out float distance)
        {
            distance = 0;
            Vector3 m = ray.origin - WorldCenter;
            float b = Vector3.Dot(m, ray.direction), c = m.sqrMagnitude - WorldRadius * WorldRadius;
            if (c <= 0) return false;
            float disc = b * b - c;
            if (b > 0 || disc < 0) return false;
            distance = -b - (float)Math.Sqrt(disc);
            return distance <= max;
        }
        internal override bool Overlaps(Collider other)
        {
            if (other is SphereCollider)
            {
                SphereCollider s = (SphereCollider)other;
                return Vector3.Distance(WorldCenter, s.WorldCenter) < WorldRadius + s.WorldRadius;
            }
            return Vector3.Distance(other.ClosestPoint(WorldCenter), WorldCenter) < WorldRadius;
        }
    }

    public class BoxCollider : Collider
    {
        const float half = 0.5f; // a unit box, scaled by its object
        Vector3 Local(Vector3 p) { return transform.InverseTransformPoint(p); }
        internal override bool Contains(Vector3 p)
        {
            Vector3 l = Local(p);
            return Math.Abs(l.x) < half && Math.Abs(l.y) < half && Math.Abs(l.z) < half;
        }
        internal override Vector3 ClosestPoint(Vector3 p)
        {
            Vector3 l = Local(p);
            l = new Vector3(Mathf.Clamp(l.x, -half, half), Mathf.Clamp(l.y, -half, half), Mathf.Clamp(l.z, -half, half));
            return transform.TransformPoint(l);
        }
        internal override bool RayHit(Ray ray, float max, out float distance)
        {
            distance = 0;
            if (Contains(ray.origin)) return false;
            // slab test in the box's own space
            Vector3 o = Local(ray.origin), d = Local(ray.origin + ray.direction) - o;
            float tmin = 0, tmax = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f) { if (Math.Abs(o[i]) > half) return false; continue; }
                float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
                if (tmin > tmax) return false;
            }
            distance = Vector3.Distance(ray.origin, transform.TransformPoint(o + d * tmin));
            return distance <= max;
        }
        internal override bool Overlaps(Collider other)
        {
            if (other is SphereCollider) return other.Overlaps(this);
            // boxes against boxes: any corner of one inside the other
            foreach (Vector3 p in ((BoxCollider)other).Corners()) if (Contains(p)) return true;
            foreach (Vector3 p in Corners()) if (other.Contains(p)) return true;
            return false;
        }
        IEnumerable<Vector3> Corners()
        {
            for (int i = 0; i < 8; i++)
                yield return transform.TransformPoint(new Vector3((i & 1) == 0 ? -half : half, (i & 2) == 0 ? -half : half, (i & 4) == 0 ? -half : half));
        }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        static List<Collider> Live()
        {
            var list = new List<Collider>();
            foreach (GameObject go in Engine.objects.ToArray())
                foreach (Component c in go.components)
                    if (c is Collider && ((Collider)c).Live) list.Add((Collider)c);
            return list;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = default(RaycastHit);
            float best = float.MaxValue, d;
            foreach (Collider c in Live())
                if (c.RayHit(ray, distance, out d) && d < best)
                {
                    best = d;
                    hitInfo = new RaycastHit { collider = c };
                }
            return hitInfo.collider != null;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, distance);
        }

        // nearest first, so an object asking about its own position finds itself first
        public static Collider[] OverlapSphere(Vector3 position, float radius)
        {
            var found = new List<Collider>();
            foreach (Collider c in Live())
                if (Vector3.Distance(c.ClosestPoint(position), position) <= radius) found.Add(c);
            found.Sort((a, b) => Vector3.Distance(a.transform.position, position).CompareTo(Vector3.Distance(b.transform.position, position)));
            return found.ToArray();
        }

        internal static void ResetContacts() { touching.Clear(); }

        // an awake body that is not kinematic and uses gravity falls until it would touch something new
        internal static void Fall(float dt)
        {
            List<Collider> live = Live();
            foreach (Collider c in live)
            {
                Rigidbody rb = c.rigidbody;
                if (rb == null || rb.isKinematic || !rb.useGravity || rb.IsSleeping() || c.isTrigger) continue;
                var before = new HashSet<Collider>();
                foreach (Collider o in live) if (Solid(c, o) && c.Overlaps(o)) before.Add(o);
                rb.velocity += gravity * dt;
                Vector3 from = c.transform.position;
                c.transform.position = from + rb.velocity * dt;
                foreach (Collider o in live)
                    if (Solid(c, o) && !before.Contains(o) && c.Overlaps(o))
                    {
                        c.transform.position = from;
                        rb.velocity = Vector3.zero;
                        break;
                    }
            }
        }
        // the list is of live colliders, and nothing is destroyed while bodies fall
        static bool Solid(Collider c, Collider o) { return o != c && !o.isTrigger && o.transform.root != c.transform.root; }

        // pairs that begin to overlap get OnTriggerEnter (one of them a trigger, a Rigidbody on either)
        // or OnCollisionEnter (a Rigidbody that is not kinematic on either)
        internal static void Contacts()
        {
            // an object takes part once its scripts have started
            List<Collider> live = Live().FindAll(c => c.gameObject.components.TrueForAll(m => !(m is MonoBehaviour) || ((MonoBehaviour)m).started || !((MonoBehaviour)m).enabled));
            var now = new HashSet<KeyValuePair<Collider, Collider>>();
            var begun = new List<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.transform.root == b.transform.root || !a.Overlaps(b)) continue;
                    var pair = new KeyValuePair<Collider, Collider>(a, b);
                    now.Add(pair);
                    if (!touching.Contains(pair)) begun.Add(pair);
                }
            touching = now;
            // Only the Enter messages are sent. Pairs that keep overlapping or stop overlapping
            // get no Stay or Exit message, unlike Unity.
            foreach (var p in begun)
            {
                Collider a = p.Key, b = p.Value;
                if (a.destroyed || b.destroyed) continue;
                Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                if (a.isTrigger || b.isTrigger)
                {
                    if (ra == null && rb == null) continue;
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
                else if (ra != null && !ra.isKinematic || rb != null && !rb.isKinematic)
                {
                    Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
                    Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
                }
            }
        }

        static void Send(GameObject go, string message, object arg)
        {
            if (go.destroyed) return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Engine.Call((MonoBehaviour)c, message, arg);
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 10;

        /// <summary>
        /// Every camera is treated as orthographic, so all rays are parallel to the camera's
        /// forward axis. A perspective camera in Unity gives rays that spread out from its
        /// position.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            float aspect = (float)Screen.width / Screen.height;
            float x = (p.x / Screen.width * 2 - 1) * orthographicSize * aspect;
            float y = (p.y / Screen.height * 2 - 1) * orthographicSize;
            Quaternion r = transform.rotation;
            return new Ray(transform.position + r * new Vector3(x, y, 0), r * Vector3.forward);
        }
    }
}
