// Stand-in for Unity's engine: colliders as world boxes, triggers/collisions by overlap, raycasts, rigidbodies, character controllers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        // Local box (centre, size) before the transform; subclasses say what it is.
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        // Spheres and capsules (radius >= 0, lying along Axis).
        internal virtual float Radius { get { return -1f; } }
        internal virtual int Axis { get { return 1; } }
        public Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 c = LocalCenter, e = LocalSize * 0.5f;
                if (Radius >= 0)
                {
                    // A sphere or capsule: the box around its true shape, which turning the object does not grow.
                    Vector3 s = t.lossyScale, axis = Axis == 0 ? Vector3.right : Axis == 2 ? Vector3.forward : Vector3.up;
                    float r = Radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
                    float half = Math.Max(0f, (Axis == 0 ? e.x : Axis == 2 ? e.z : e.y) - Radius);
                    Vector3 p1 = t.TransformPoint(c + axis * half), p2 = t.TransformPoint(c - axis * half);
                    Bounds rb = new Bounds(p1, Vector3.one * r * 2);
                    rb.Encapsulate(p2 - Vector3.one * r);
                    rb.Encapsulate(p2 + Vector3.one * r);
                    return rb;
                }
                Bounds b = new Bounds(t.TransformPoint(c), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(t.TransformPoint(c + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z)));
                return b;
            }
        }
        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parentField) { Rigidbody r = t.go.GetComponent<Rigidbody>(); if (r != null) return r; } return null; }
        }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            float d;
            hitInfo = new RaycastHit();
            Bounds b = bounds;
            // Hits are tested against the axis-aligned bounds, so sphere, capsule and rotated box
            // hits land on that box, not on the true shape as in Unity.
            if (b.Contains(ray.origin) || !b.IntersectRay(ray, out d) || d > distance) return false;
            // The hit's normal is left at zero, unlike Unity, which gives the surface normal
            // there.
            hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this };
            return true;
        }
        internal bool active { get { return enabled && !destroyed && go.live; } }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero, size = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }
    public sealed class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return Vector3.one * (radius * 2); } }
        internal override float Radius { get { return radius; } }
    }
    public sealed class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f, height = 2f;
        public int direction = 1;
        internal override float Radius { get { return radius; } }
        internal override int Axis { get { return direction; } }
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize
        {
            get
            {
                float d = radius * 2, h = Math.Max(height, d);
                return direction == 0 ? new Vector3(h, d, d) : direction == 2 ? new Vector3(d, d, h) : new Vector3(d, h, d);
            }
        }
    }
    /// <summary>
    /// With no overrides, a mesh collider is a unit box at the object's origin, not the shape of
    /// its mesh as in Unity.
    /// </summary>
    public sealed class MeshCollider : Collider { }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public sealed class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f, height = 2f;
        public bool isGrounded;
        public Vector3 velocity;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { float d = radius * 2; return new Vector3(d, Math.Max(height, d), d); } }
        internal override float Radius { get { return radius; } }
        // Moves freely over a ground plane at y = 0.
        public CollisionFlags Move(Vector3 motion)
        {
            Transform t = transform;
            Vector3 p = t.position + motion;
            CollisionFlags flags = CollisionFlags.None;
            isGrounded = false;
            // Only Below is ever reported, and other colliders never block the motion, unlike
            // Unity, which also reports Sides and Above and stops the controller at colliders.
            if (p.y <= 0 && motion.y <= 0) { p.y = 0; flags = CollisionFlags.Below; isGrounded = true; }
            t.position = p;
            velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
            return flags;
        }
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
        FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }

    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f, drag;
        public bool useGravity = true, isKinematic, freezeRotation;
        public RigidbodyConstraints constraints;
        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            float dt = Time.fixedDeltaTime, m = Math.Max(mass, 1e-6f);
            velocity += mode == ForceMode.Force ? force / m * dt : mode == ForceMode.Acceleration ? force * dt : mode == ForceMode.Impulse ? force / m : force;
        }
        /// <summary>
        /// Only the position moves: rotation, angular velocity and the rotation constraints are
        /// ignored, and bodies never push each other apart as Unity's solver does.
        /// </summary>
        internal void Step(float dt)
        {
            if (isKinematic) return;
            if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
            if (drag > 0) velocity *= Math.Max(0f, 1f - drag * dt);
            Vector3 v = velocity;
            if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
            if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
            Vector3 p = transform.position, n = p + v * dt;
            // the same ground plane at y = 0 as CharacterController
            if (p.y >= 0 && n.y < 0) { n.y = 0; velocity.y = 0; }
            transform.position = n;
        }
    }

    public class Collision
    {
        internal Collider other;
        internal Vector3 relVel;
        public Collider collider { get { return other; } }
        public GameObject gameObject { get { return other.gameObject; } }
        public Transform transform { get { return other.transform; } }
        public Rigidbody rigidbody { get { return other.attachedRigidbody; } }
        public Vector3 relativeVelocity { get { return relVel; } }
    }

    public class ControllerColliderHit
    {
        public Vector3 moveDirection { get; internal set; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public class Physics
    {
        public const int DefaultRaycastLayers = -5;
        static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static void Reset() { contacts.Clear(); }

        static List<Collider> ActiveColliders()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject g in Player.objects)
                if (g.live)
                    foreach (Component c in g.components)
                        if (c is Collider && ((Collider)c).enabled && !c.destroyed) list.Add((Collider)c);
            return list;
        }

        // One fixed step: rigidbodies move, then trigger/collision enter and exit by bounds overlap.
        internal static void Step(float dt)
        {
            foreach (GameObject g in Player.objects.ToArray())
                if (g.live) { Rigidbody r = g.GetComponent<Rigidbody>(); if (r != null) r.Step(dt); }
            List<Collider> cs = ActiveColliders();
            Bounds[] bs = new Bounds[cs.Count];
            for (int i = 0; i < cs.Count; i++) bs[i] = cs[i].bounds;
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            for (int i = 0; i < cs.Count; i++)
                for (int j = i + 1; j < cs.Count; j++)
                {
                    Collider a = cs[i], b = cs[j];
                    if (a.go == b.go || a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform)) continue;
                    // Unlike Unity, a trigger pair with no rigidbody at all, or a kinematic body
                    // touching a static collider, still raises enter and exit events here.
                    if (!a.isTrigger && !b.isTrigger && a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    if (!bs[i].Intersects(bs[j])) continue;
                    (Collider, Collider) p = (a, b);
                    now.Add(p);
                    if (!contacts.Contains(p)) entered.Add(p);
                }
            List<(Collider, Collider)> exited = new List<(Collider, Collider)>();
            foreach ((Collider, Collider) p in contacts)
                if (!now.Contains(p) && p.Item1.active && p.Item2.active) exited.Add(p);
            contacts = now;
            // Only the enter and exit messages are sent. OnTriggerStay and OnCollisionStay, which
            // Unity sends each step while a contact lasts, never arrive.
            foreach ((Collider, Collider) p in entered) Notify(p.Item1, p.Item2, true);
            foreach ((Collider, Collider) p in exited) Notify(p.Item1, p.Item2, false);
        }
        static void Notify(Collider a, Collider b, bool enter)
        {
            if (a.isTrigger || b.isTrigger)
            {
                string m = enter ? "OnTriggerEnter" : "OnTriggerExit";
                Deliver(a, m, b);
                if (b.active) Deliver(b, m, a);
            }
            else if (enter)
            {
                Deliver(a, "OnCollisionEnter", Hit(b, a));
                if (b.active) Deliver(b, "OnCollisionEnter", Hit(a, b));
            }
            else
            {
                Deliver(a, "OnCollisionExit", Hit(b, a));
                if (b.active) Deliver(b, "OnCollisionExit", Hit(a, b));
            }
        }
        static Collision Hit(Collider other, Collider self)
        {
            Rigidbody ro = other.attachedRigidbody, rs = self.attachedRigidbody;
            return new Collision { other = other, relVel = (ro != null ? ro.velocity : Vector3.zero) - (rs != null ? rs.velocity : Vector3.zero) };
        }
        // To the collider's object; if nothing there takes it, to the object of its rigidbody up the hierarchy.
        static void Deliver(Collider self, string message, object arg)
        {
            if (!self.active) return;
            if (Player.Send(self.go, message, arg, true, SendMessageOptions.DontRequireReceiver)) return;
            Rigidbody r = self.attachedRigidbody;
            if (r != null && r.go != self.go) Player.Send(r.go, message, arg, true, SendMessageOptions.DontRequireReceiver);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers); }
        // Nearest collider (triggers included, as Unity 4 does) whose box the ray enters within distance; layer 2 is ignored by default.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool any = false;
            foreach (Collider c in ActiveColliders())
            {
                if ((layerMask & (1 << c.go.layer)) == 0) continue;
                RaycastHit h;
                if (c.Raycast(ray, out h, distance) && (!any || h.distance < hitInfo.distance)) { hitInfo = h; any = true; }
            }
            return any;
        }
    }
}
