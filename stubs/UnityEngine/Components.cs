// Stand-in for the Unity engine's built-in components (camera, GUI elements, renderers, sound, physics),
// with only the members the game's scripts call. Nothing is drawn or heard: the host prints what is on screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic, looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float nearClipPlane = 0.3f;
        public Color backgroundColor;

        /// <summary>The first active camera.</summary>
        public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.enabled); } }

        public Vector3 ViewportToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            float halfWidth = orthographicSize * Screen.width / Screen.height;
            return new Vector3(c.x + (2 * p.x - 1) * halfWidth, c.y + (2 * p.y - 1) * orthographicSize, c.z + p.z);
        }

        /// <summary>Straight into the screen from the near plane.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(ViewportToWorldPoint(new Vector3(p.x / Screen.width, p.y / Screen.height, nearClipPlane)), Vector3.forward);
        }
    }

    /// <summary>Sits at its transform's position in viewport units (0..1).</summary>
    public class GUIElement : Behaviour
    {
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        /// <summary>Its position in pixels plus pixelInset.</summary>
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text;
        public int fontSize;
    }

    /// <summary>Art is a blank placeholder of a given size.</summary>
    public class Texture : Object
    {
        public int width, height;

        public Texture(string name, int width, int height) { this.name = name; this.width = width; this.height = height; }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
    }

    /// <summary>No sound device: Play and Stop only set isPlaying.</summary>
    public class AudioSource : Behaviour
    {
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true;
        public bool isKinematic;
    }

    /// <summary>A box of the given size around center, in the object's own space.</summary>
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal void Bounds(out Vector3 min, out Vector3 max)
        {
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? -0.5f : 0.5f, (i & 2) == 0 ? -0.5f : 0.5f, (i & 4) == 0 ? -0.5f : 0.5f);
                Vector3 p = transform.TransformPoint(center + Vector3.Scale(size, corner));
                min = Vector3.Min(min, p);
                max = Vector3.Max(max, p);
            }
        }
    }

    public class Collision
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>The nearest collider on the ray, triggers too.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            foreach (Collider c in Engine.Live<Collider>())
            {
                Vector3 min, max;
                c.Bounds(out min, out max);
                float t;
                if (Enter(ray, min, max, out t) && t <= distance)
                {
                    distance = t;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }

        static bool Enter(Ray ray, Vector3 min, Vector3 max, out float near)
        {
            near = 0;
            float far = float.MaxValue;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (d == 0)
                {
                    if (o < min[i] || o > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            return true;
        }

        /// <summary>Moves the rigidbodies, then tells both sides of each pair that starts to overlap.</summary>
        internal static void Step()
        {
            foreach (Rigidbody body in Engine.Live<Rigidbody>().Where(b => !b.isKinematic))
            {
                if (body.useGravity) body.velocity.y -= 9.81f * Time.deltaTime;
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            }
            List<Collider> colliders = Engine.Live<Collider>();
            Vector3[] min = new Vector3[colliders.Count], max = new Vector3[colliders.Count];
            for (int i = 0; i < colliders.Count; i++) colliders[i].Bounds(out min[i], out max[i]);
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (!(min[i].x < max[j].x && min[j].x < max[i].x && min[i].y < max[j].y && min[j].y < max[i].y && min[i].z < max[j].z && min[j].z < max[i].z))
                        continue;
                    Collider a = colliders[i], b = colliders[j];
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    Tell(a, b);
                    Tell(b, a);
                }
            touching = now;
        }

        static void Tell(Collider self, Collider other)
        {
            bool trigger = self.isTrigger || other.isTrigger;
            foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (trigger) Engine.Message(b, "OnTriggerEnter", other);
                else Engine.Message(b, "OnCollisionEnter", new Collision { transform = other.transform });
            }
        }
    }
}
