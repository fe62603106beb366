// Part of the stand-in for the Unity engine: raycasts against active, enabled BoxColliders; Collider, BoxCollider, Rigidbody, CharacterJoint.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Transform transform => rigidbody != null ? rigidbody.transform : collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            RaycastHit[] hits = RaycastAll(origin, direction, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : default(RaycastHit);
            return hits.Length > 0;
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            Vector3 dir = direction.normalized;
            foreach (GameObject go in Engine.Objects)
            {
                if (dir == Vector3.zero || !go.activeInHierarchy || ((1 << go.layer) & layerMask) == 0)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (c is BoxCollider box && box.enabled && !box.destroyed && box.Intersect(origin, dir, maxDistance, out RaycastHit hit))
                    {
                        hits.Add(hit);
                    }
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; !(t is null); t = t.parentField)
                {
                    Rigidbody body = t.gameObject.GetComponent<Rigidbody>();
                    if (body != null)
                    {
                        return body;
                    }
                }
                return null;
            }
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        // ray against the box in its local space (slab test); origins inside the box do not hit, as in Unity
        internal bool Intersect(Vector3 origin, Vector3 dir, float maxDistance, out RaycastHit hit)
        {
            hit = default(RaycastHit);
            Transform t = transform;
            Vector3 o = t.InverseTransformPoint(origin) - center;
            Vector3 d = t.InverseTransformPoint(origin + dir) - t.InverseTransformPoint(origin);
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                float half = Math.Abs(size[i]) * 0.5f;
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < -half || o[i] > half)
                    {
                        return false;
                    }
                    continue;
                }
                float near = (Math.Sign(d[i]) * -half - o[i]) / d[i], far = (Math.Sign(d[i]) * half - o[i]) / d[i];
                if (near > enter)
                {
                    enter = near;
                    axis = i;
                }
                exit = Math.Min(exit, far);
            }
            if (axis < 0 || enter > exit || enter < 0f || enter > maxDistance)
            {
                return false;
            }
            hit = new RaycastHit { point = origin + dir * enter, distance = enter, collider = this };
            return true;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }

        // no simulation here: a force only changes velocity
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic)
            {
                return;
            }
            float scale = mode == ForceMode.Force ? Time.fixedDeltaTime / mass : mode == ForceMode.Impulse ? 1f / mass : 1f;
            velocity += force * scale;
        }
    }

    public class CharacterJoint : Component
    {
    }
}
