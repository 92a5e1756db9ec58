// Stand-in for the engine's physics and camera (Collider, CharacterController, Rigidbody, Collision, Physics, Camera):
// boxes and rays only, no solver; contacts come from the host.
namespace UnityEngine
{
    /// <summary>A box of size times the transform's scale (absolute), centred on the transform.</summary>
    public class Collider : Component
    {
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        internal Vector3 half
        {
            get
            {
                Vector3 s = transform.localScale;
                return new Vector3(Mathf.Abs(s.x * size.x), Mathf.Abs(s.y * size.y), Mathf.Abs(s.z * size.z)) / 2;
            }
        }
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        /// <summary>A downward move that would pass the top of a solid box it overlaps in x and z stops on that top.</summary>
        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position, to = from + motion, h = half;
            isGrounded = false;
            // Only downward motion is checked against other boxes, so sideways and upward moves
            // pass through solids and leave isGrounded false, unlike Unity's controller, which is
            // blocked on all sides.
            if (motion.y < 0)
            {
                float bottom = from.y - h.y, landing = float.NegativeInfinity;
                foreach (GameObject o in Engine.objects)
                {
                    var c = o.GetComponent<Collider>();
                    if (c == null || c == this || c.isTrigger || !o.activeInHierarchy) continue;
                    Vector3 p = c.transform.position, ch = c.half;
                    if (to.x + h.x <= p.x - ch.x || to.x - h.x >= p.x + ch.x || to.z + h.z <= p.z - ch.z || to.z - h.z >= p.z + ch.z) continue;
                    float top = p.y + ch.y;
                    if (bottom >= top - 1e-3f && to.y - h.y < top && top > landing) landing = top;
                }
                if (landing > float.NegativeInfinity)
                {
                    to.y = landing + h.y;
                    isGrounded = true;
                }
            }
            transform.position = to;
        }
    }

    /// <summary>Mass 1; each frame velocity takes gravity and moves the body.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        /// <summary>
        /// Uses Time.deltaTime and ignores mass, where Unity's default force mode divides by mass
        /// and applies the force over the fixed timestep.
        /// </summary>
        public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
    }

    public class Collision
    {
        public readonly GameObject gameObject;
        public Collision(GameObject other) { gameObject = other; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }

        /// <summary>The nearest box that the ray enters, triggers included.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
        {
            hit = new RaycastHit { distance = distance };
            foreach (GameObject o in Engine.objects)
            {
                var c = o.GetComponent<Collider>();
                if (c == null || !o.activeInHierarchy) continue;
                Vector3 p = c.transform.position, h = c.half;
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                bool miss = false;
                for (int axis = 0; axis < 3 && !miss; axis++)
                {
                    float origin = axis == 0 ? ray.origin.x : axis == 1 ? ray.origin.y : ray.origin.z;
                    float dir = axis == 0 ? ray.direction.x : axis == 1 ? ray.direction.y : ray.direction.z;
                    float centre = axis == 0 ? p.x : axis == 1 ? p.y : p.z;
                    float extent = axis == 0 ? h.x : axis == 1 ? h.y : h.z;
                    if (dir == 0) { miss = origin < centre - extent || origin > centre + extent; continue; }
                    float t1 = (centre - extent - origin) / dir, t2 = (centre + extent - origin) / dir;
                    enter = System.Math.Max(enter, System.Math.Min(t1, t2));
                    exit = System.Math.Min(exit, System.Math.Max(t1, t2));
                }
                if (!miss && enter >= 0 && enter <= exit && enter < hit.distance) hit = new RaycastHit { collider = c, distance = enter };
            }
            return hit.collider != null;
        }
    }

    /// <summary>Orthographic, looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 10;

        public static Camera main
        {
            get
            {
                GameObject o = Engine.objects.Find(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        float unitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

        public Ray ScreenPointToRay(Vector3 point)
        {
            Vector3 p = transform.position;
            return new Ray(new Vector3(p.x + (point.x - Screen.width / 2f) * unitsPerPixel, p.y + (point.y - Screen.height / 2f) * unitsPerPixel, p.z), Vector3.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 p = transform.position;
            return new Vector3((world.x - p.x) / unitsPerPixel + Screen.width / 2f, (world.y - p.y) / unitsPerPixel + Screen.height / 2f, world.z - p.z);
        }
    }
}
