// Stand-in of the Unity engine's 2D physics (not the engine itself), plain: bodies fall with
// gravity and take forces, a body does not sink into a solid collider below it and slows by
// friction while it rests on one, and trigger
// contacts send OnTriggerEnter2D, OnTriggerStay2D and OnTriggerExit2D to the scripts on both
// objects. Boxes are axis-aligned; rotation and scale do not change them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;

        public Vector2 velocity;
        public float gravityScale = 1;
        public float mass = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse)
            {
                velocity += force / mass;
            }
            else
            {
                this.force += force;
            }
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        internal virtual Vector2 Size => Vector2.zero;
        internal bool Working => !destroyed && enabled && gameObject.activeInHierarchy;
        internal Vector2 Min => (Vector2)transform.position + offset - Size / 2;
        internal Vector2 Max => (Vector2)transform.position + offset + Size / 2;

        public bool OverlapPoint(Vector2 point)
        {
            return Working && point.x >= Min.x && point.x <= Max.x && point.y >= Min.y && point.y <= Max.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            return Min.x < other.Max.x && other.Min.x < Max.x && Min.y < other.Max.y && other.Min.y < Max.y;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;

        internal override Vector2 Size => size;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        const float friction = 0.4f;

        static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        internal static void Step(float dt)
        {
            IReadOnlyList<GameObject> objects = Engine.AllObjects;
            List<Collider2D> colliders = objects.SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.Working).ToList();
            foreach (Rigidbody2D body in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null))
            {
                Move(body, dt, colliders);
            }

            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<Rigidbody2D> bodies = colliders.Select(c => c.attachedRigidbody).ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && (bodies[i] != null || bodies[j] != null) && bodies[i] != bodies[j] && a.Overlaps(b))
                    {
                        now.Add((a, b));
                    }
                }
            }
            HashSet<(Collider2D, Collider2D)> before = contacts;
            contacts = now;
            foreach ((Collider2D a, Collider2D b) in before.Where(p => !now.Contains(p)).ToList())
            {
                Tell(a, b, "OnTriggerExit2D");
            }
            foreach ((Collider2D a, Collider2D b) in now.ToList())
            {
                Tell(a, b, before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            }
        }

        static void Move(Rigidbody2D body, float dt, List<Collider2D> colliders)
        {
            List<Collider2D> own = colliders.Where(c => !c.isTrigger && c.attachedRigidbody == body).ToList();
            Dictionary<Collider2D, float> bottoms = own.ToDictionary(c => c, c => c.Min.y);
            body.velocity += (gravity * body.gravityScale + body.force / body.mass) * dt;
            body.force = Vector2.zero;
            body.transform.position += (Vector3)(body.velocity * dt);
            bool supported = false;
            foreach (Collider2D mine in own)
            {
                foreach (Collider2D solid in colliders.Where(c => !c.isTrigger && c.attachedRigidbody != body))
                {
                    // Only a solid below stops the collider: its bottom from before the move must
                    // sit no lower than 0.05 under the solid's top, and then the body is lifted
                    // onto that top. Side and overhead contacts pass through, unlike Unity, which
                    // pushes bodies apart in every direction.
                    if (mine.Overlaps(solid) && bottoms[mine] >= solid.Max.y - 0.05f)
                    {
                        body.transform.position += new Vector3(0, solid.Max.y - mine.Min.y, 0);
                        body.velocity.y = Mathf.Clamp(body.velocity.y, 0, float.MaxValue);
                        supported = true;
                    }
                }
            }
            if (supported)
            {
                // Sliding on a surface loses speed as with the engine's default friction of 0.4.
                float slowing = friction * -gravity.y * body.gravityScale * dt;
                body.velocity.x = Mathf.Clamp(Mathf.Abs(body.velocity.x) - slowing, 0, float.MaxValue) * (body.velocity.x < 0 ? -1 : 1);
            }
        }

        static void Tell(Collider2D a, Collider2D b, string message)
        {
            Engine.SendMessage(a.gameObject, message, b);
            Engine.SendMessage(b.gameObject, message, a);
        }

        /// <summary>A scene change ends the old scene's contacts without messages.</summary>
        internal static void Forget()
        {
            contacts.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
        }

        internal static void Clear()
        {
            contacts.Clear();
        }
    }
}
