// Part of the stand-in for the Unity engine: Transform hierarchy (local/world position, rotation, scale) and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentField;
        internal List<Transform> children = new List<Transform>();

        internal Transform()
        {
        }

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public Transform parent { get => parentField; set => SetParent(value, true); }
        public Transform root => parentField is null ? this : parentField.root;
        public Transform FindChild(string name) => Find(name);
        public Vector3 lossyScale => parentField is null ? localScale : Vector3.Scale(parentField.lossyScale, localScale);
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);

        public Vector3 position
        {
            get { return parentField is null ? localPosition : parentField.TransformPoint(localPosition); }
            set { localPosition = parentField is null ? value : parentField.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentField is null ? localRotation : parentField.rotation * localRotation; }
            set { localRotation = parentField is null ? value : Quaternion.Inverse(parentField.rotation) * value; }
        }

        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                current = current?.children.Find(c => c.name == part);
            }
            return current;
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            parentField?.children.Remove(this);
            parentField = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                localScale = newParent is null ? scale : Vector3.Divide(scale, newParent.lossyScale);
            }
            if (wasActive != gameObject.activeInHierarchy)
            {
                Engine.SyncTree(gameObject);
            }
        }

        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentField is null ? p : parentField.TransformPoint(p);
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = parentField is null ? point : parentField.InverseTransformPoint(point);
            return Vector3.Divide(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 1e-12f)
            {
                rotation = Quaternion.LookRotation(direction, worldUp);
            }
        }

        internal void MoveTo(Transform other)
        {
            other.localPosition = localPosition;
            other.localRotation = localRotation;
            other.localScale = localScale;
            other.go = go;
            other.order = order;
            other.parentField = parentField;
            other.children = children;
            if (!(parentField is null))
            {
                parentField.children[parentField.children.IndexOf(this)] = other;
            }
            children.ForEach(c => c.parentField = other);
            children = new List<Transform>();
        }
    }

    public class RectTransform : Transform
    {
    }
}
