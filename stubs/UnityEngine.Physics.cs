// Stand-in for the Unity engine's 2D physics (not the engine): box colliders, ray casts by layer
// mask, and bodies that fall under gravity and take forces. Bodies do not collide.
using System;
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public struct RaycastHit2D
    {
        public BoxCollider2D collider;
        public Vector2 point, normal;
        public float distance;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public class BoxCollider2D : Behaviour
    {
        public Vector2 offset;
        public Vector2 size = Vector2.one;

        /// <summary>World bounds: offset and size scaled by localScale (a negative x mirrors the offset).</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 p = transform.position, s = transform.localScale;
                return new Bounds(new Vector3(p.x + offset.x * s.x, p.y + offset.y * s.y, p.z),
                                  new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
            }
        }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);

        /// <summary>
        /// The nearest enabled box on an active object whose layer is in the mask that the ray meets
        /// within distance; an origin inside a box meets it at 0.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) =>
            Cast(origin, direction, distance, layerMask, null);

        internal static RaycastHit2D Cast(Vector2 origin, Vector2 direction, float distance, int layerMask, BoxCollider2D ignore)
        {
            Vector2 dir = direction.normalized;
            var best = new RaycastHit2D { distance = float.MaxValue };
            foreach (var box in Host.objects.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                                            .SelectMany(g => g.components).OfType<BoxCollider2D>())
            {
                if (!box.enabled || box == ignore) continue;
                Bounds b = box.bounds;
                float near = 0, far = distance;
                Vector2 normal = dir * -1;
                if (!Slab(origin.x, dir.x, b.min.x, b.max.x, ref near, ref far, ref normal, new Vector2(1, 0)) ||
                    !Slab(origin.y, dir.y, b.min.y, b.max.y, ref near, ref far, ref normal, new Vector2(0, 1)))
                    continue;
                if (near < best.distance)
                    best = new RaycastHit2D { collider = box, distance = near, point = origin + dir * near, normal = normal };
            }
            return best.collider != null ? best : default;
        }

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far, ref Vector2 normal, Vector2 axis)
        {
            if (Math.Abs(d) < 1e-6f) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            if (t1 > t2) (t1, t2) = (t2, t1);
            if (t1 > near) { near = t1; normal = axis * -Math.Sign(d); }
            far = Math.Min(far, t2);
            return near <= far;
        }
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public float mass = 1;
        [NonSerialized] public Vector2 velocity;
        [NonSerialized] public float angularVelocity;

        /// <summary>The force acts over the next step.</summary>
        public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);

        public void AddTorque(float torque) => angularVelocity += torque * Time.deltaTime / mass * Mathf.Rad2Deg;

        internal void Simulate()
        {
            velocity += Physics2D.gravity * (gravityScale * Time.deltaTime);
            transform.position += (Vector3)(velocity * Time.deltaTime);
            if (angularVelocity != 0)
                transform.rotation = transform.rotation * Quaternion.Euler(0, 0, angularVelocity * Time.deltaTime);
        }
    }
}
