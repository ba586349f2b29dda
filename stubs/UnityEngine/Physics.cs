// Stand-in for UnityEngine (the engine is not available): colliders, physics queries over the colliders that
// are active in the scene, rigidbodies, renderers and materials. There is no simulation: rigidbodies only hold
// their velocity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's collider, raycast and overlap queries without a physics engine. Each
    /// collider reduces to an oriented world box, or to a true sphere for SphereCollider. Every
    /// query walks the enabled colliders of active scene objects whose layer bit is in the mask,
    /// and filters triggers by the argument or by queriesHitTriggers. Raycasts gather every hit
    /// within range, and the single Raycast keeps the nearest. Overlap tests compare each
    /// collider's closest point against the sphere radius. Shaders, materials and renderers only
    /// hold data.
    /// </summary>
    public enum QueryTriggerInteraction
    {
        UseGlobal = 0,
        Ignore = 1,
        Collide = 2
    }

    public class Collider : Component
    {
        [SerializeField]
        private bool m_Enabled = true;

        [SerializeField]
        private bool m_IsTrigger;

        public bool enabled
        {
            get => m_Enabled;
            set => m_Enabled = value;
        }

        public bool isTrigger
        {
            get => m_IsTrigger;
            set => m_IsTrigger = value;
        }

        /// <summary>
        /// The collider as an oriented box (center, rotation, half size) in world space. A sphere overrides the
        /// queries below; other shapes use this box.
        /// </summary>
        internal virtual void GetWorldBox(out Vector3 center, out Quaternion rotation, out Vector3 halfSize)
        {
            // Shapes that do not override this, such as capsule and mesh colliders, become a box
            // of zero size here. Rays and overlaps therefore only meet them at the single point of
            // their transform.
            center = transform.position;
            rotation = transform.rotation;
            halfSize = Vector3.zero;
        }

        public Bounds bounds
        {
            get
            {
                GetWorldBox(out Vector3 center, out Quaternion rotation, out Vector3 halfSize);
                Vector3 extents = Vector3.zero;
                Vector3 x = rotation * Vector3.right * halfSize.x;
                Vector3 y = rotation * Vector3.up * halfSize.y;
                Vector3 z = rotation * Vector3.forward * halfSize.z;
                foreach (Vector3 axis in new[] { Vector3.right, Vector3.up, Vector3.forward })
                {
                    float extent = Math.Abs(Vector3.Dot(x, axis)) + Math.Abs(Vector3.Dot(y, axis)) + Math.Abs(Vector3.Dot(z, axis));
                    extents += axis * extent;
                }

                return new Bounds(center, extents * 2f);
            }
        }

        /// <summary>
        /// A point inside the collider is returned unchanged.
        /// </summary>
        public virtual Vector3 ClosestPoint(Vector3 position)
        {
            GetWorldBox(out Vector3 center, out Quaternion rotation, out Vector3 halfSize);
            Vector3 local = Quaternion.Inverse(rotation) * (position - center);
            local = new Vector3(
                Mathf.Clamp(local.x, -halfSize.x, halfSize.x),
                Mathf.Clamp(local.y, -halfSize.y, halfSize.y),
                Mathf.Clamp(local.z, -halfSize.z, halfSize.z));
            return center + rotation * local;
        }

        internal virtual bool Raycast(Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            GetWorldBox(out Vector3 center, out Quaternion rotation, out Vector3 halfSize);
            Quaternion inverse = Quaternion.Inverse(rotation);
            Vector3 o = inverse * (origin - center);
            Vector3 d = inverse * direction;
            float near = float.NegativeInfinity;
            float far = float.PositiveInfinity;
            Vector3 nearNormal = Vector3.zero;
            float[] os = { o.x, o.y, o.z };
            float[] ds = { d.x, d.y, d.z };
            float[] hs = { halfSize.x, halfSize.y, halfSize.z };
            Vector3[] axes = { Vector3.right, Vector3.up, Vector3.forward };
            distance = 0f;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1E-8f)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i])
                    {
                        return false;
                    }

                    continue;
                }

                float t1 = (-hs[i] - os[i]) / ds[i];
                float t2 = (hs[i] - os[i]) / ds[i];
                Vector3 n = ds[i] > 0f ? -axes[i] : axes[i];
                if (t1 > t2)
                {
                    (t1, t2) = (t2, t1);
                }

                if (t1 > near)
                {
                    near = t1;
                    nearNormal = n;
                }

                far = Math.Min(far, t2);
            }

            // A ray starting inside the collider does not hit it, as in Unity.
            if (near > far || near < 0f)
            {
                return false;
            }

            distance = near;
            normal = rotation * nearNormal;
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        [SerializeField]
        private Vector3 m_Center;

        [SerializeField]
        private float m_Radius = 0.5f;

        public Vector3 center
        {
            get => m_Center;
            set => m_Center = value;
        }

        public float radius
        {
            get => m_Radius;
            set => m_Radius = value;
        }

        private float WorldRadius
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return m_Radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z));
            }
        }

        internal override void GetWorldBox(out Vector3 worldCenter, out Quaternion rotation, out Vector3 halfSize)
        {
            worldCenter = transform.TransformPoint(m_Center);
            rotation = Quaternion.identity;
            halfSize = Vector3.one * WorldRadius;
        }

        public override Vector3 ClosestPoint(Vector3 position)
        {
            Vector3 worldCenter = transform.TransformPoint(m_Center);
            Vector3 offset = position - worldCenter;
            return offset.magnitude <= WorldRadius ? position : worldCenter + offset.normalized * WorldRadius;
        }

        internal override bool Raycast(Vector3 origin, Vector3 direction, out float distance, out Vector3 normal)
        {
            Vector3 worldCenter = transform.TransformPoint(m_Center);
            float radius = WorldRadius;
            Vector3 fromCenter = origin - worldCenter;
            float b = Vector3.Dot(fromCenter, direction);
            float c = fromCenter.sqrMagnitude - radius * radius;
            float discriminant = b * b - c;
            distance = -b - (float)Math.Sqrt(Math.Max(0f, discriminant));
            normal = Vector3.zero;
            if (discriminant < 0f || c <= 0f || distance < 0f)
            {
                return false;
            }

            normal = (origin + direction * distance - worldCenter).normalized;
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        [SerializeField]
        private Vector3 m_Center;

        [SerializeField]
        private Vector3 m_Size = Vector3.one;

        public Vector3 center
        {
            get => m_Center;
            set => m_Center = value;
        }

        public Vector3 size
        {
            get => m_Size;
            set => m_Size = value;
        }

        internal override void GetWorldBox(out Vector3 worldCenter, out Quaternion rotation, out Vector3 halfSize)
        {
            worldCenter = transform.TransformPoint(m_Center);
            rotation = transform.rotation;
            Vector3 scale = transform.lossyScale;
            halfSize = new Vector3(Math.Abs(m_Size.x * scale.x), Math.Abs(m_Size.y * scale.y), Math.Abs(m_Size.z * scale.z)) * 0.5f;
        }
    }

    /// <summary>
    /// This stub has no radius or height, so the capsule is a zero-size point at its transform,
    /// unlike Unity's capsule with its default radius 0.5 and height 2.
    /// </summary>
    public class CapsuleCollider : Collider
    {
    }

    /// <summary>
    /// No mesh is loaded: a mesh collider is a point at its transform.
    /// </summary>
    public class MeshCollider : Collider
    {
        [SerializeField]
        private bool m_Convex;

        public bool convex
        {
            get => m_Convex;
            set => m_Convex = value;
        }
    }

    public struct RaycastHit
    {
        internal Vector3 m_Point;
        internal Vector3 m_Normal;
        internal float m_Distance;
        internal Collider m_Collider;

        public Vector3 point => m_Point;
        public Vector3 normal => m_Normal;
        public float distance => m_Distance;
        public Collider collider => m_Collider;
        public Transform transform => m_Collider != null ? m_Collider.transform : null;
    }

    public class Collision
    {
        public Collision(Collider collider)
        {
            this.collider = collider;
        }

        public Collider collider { get; }
        public GameObject gameObject => collider != null ? collider.gameObject : null;
    }

    public static class Physics
    {
        public const int AllLayers = -1;
        public const int DefaultRaycastLayers = -5;

        public static bool queriesHitTriggers { get; set; } = true;

        private static IEnumerable<Collider> Candidates(int layerMask, QueryTriggerInteraction triggers)
        {
            bool hitTriggers = triggers == QueryTriggerInteraction.Collide ||
                               (triggers == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            return GameLoop.SceneObjects
                .Where(gameObject => gameObject.activeInHierarchy && (layerMask & (1 << gameObject.layer)) != 0)
                .SelectMany(gameObject => gameObject.m_Components.OfType<Collider>())
                .Where(collider => collider.enabled && (hitTriggers || !collider.isTrigger));
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            Vector3 unit = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (Collider collider in Candidates(layerMask, queryTriggerInteraction))
            {
                if (collider.Raycast(origin, unit, out float distance, out Vector3 normal) && distance <= maxDistance)
                {
                    hits.Add(new RaycastHit
                    {
                        m_Point = origin + unit * distance,
                        m_Normal = normal,
                        m_Distance = distance,
                        m_Collider = collider
                    });
                }
            }

            return hits.ToArray();
        }

        public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask, queryTriggerInteraction);
            int count = Math.Min(hits.Length, results.Length);
            Array.Copy(hits, results, count);
            return count;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity,
            int layerMask = DefaultRaycastLayers, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask, queryTriggerInteraction);
            hitInfo = hits.OrderBy(hit => hit.distance).FirstOrDefault();
            return hits.Length > 0;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal) =>
            Candidates(layerMask, queryTriggerInteraction)
                .Where(collider => (collider.ClosestPoint(position) - position).sqrMagnitude <= radius * radius)
                .ToArray();

        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask = AllLayers,
            QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
        {
            Collider[] found = OverlapSphere(position, radius, layerMask, queryTriggerInteraction);
            int count = Math.Min(found.Length, results.Length);
            Array.Copy(found, results, count);
            return count;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>
        /// Any name gives a shader here, created once and cached, unlike Unity, which returns null
        /// for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            if (!s_Shaders.TryGetValue(name, out Shader shader))
            {
                shader = new Shader { name = name };
                s_Shaders[name] = shader;
            }

            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Shader shader { get; set; }
    }

    /// <summary>
    /// No mesh is loaded: a renderer's bounds are the unit cube at its transform, scaled.
    /// </summary>
    public class Renderer : Component
    {
        [SerializeField]
        private Material[] m_Materials = Array.Empty<Material>();

        public Material sharedMaterial
        {
            get => m_Materials.Length > 0 ? m_Materials[0] : null;
            set => m_Materials = new[] { value };
        }

        public Material[] sharedMaterials
        {
            get => m_Materials;
            set => m_Materials = value ?? Array.Empty<Material>();
        }

        public Bounds bounds
        {
            get
            {
                Vector3 scale = transform.lossyScale;
                return new Bounds(transform.position, new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)));
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }
}
