// Part of the stand-in for the Unity engine: GameObject (components, activation, tags, finding, messages).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfField = true;
        internal bool dontDestroy;
        internal bool dying;
        Transform tr;

        public GameObject(string name) : this(name, new Transform())
        {
        }

        internal GameObject(string name, Transform transform)
        {
            this.name = name;
            tr = transform;
            tr.go = this;
            tr.order = Engine.NextOrder();
            components.Add(tr);
            Engine.Objects.Add(this);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => activeSelfField && (tr.parentField is null || tr.parentField.gameObject.activeInHierarchy);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Engine.Tree(this).Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        public static GameObject Find(string name) => Engine.Objects.Find(go => go.name == name && go.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(go => go.tag == tag && go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfField != value && !destroyed)
            {
                activeSelfField = value;
                Engine.SyncTree(this);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; !(t is null); t = t.parentField)
            {
                T found = t.gameObject.GetComponent<T>();
                if (t.gameObject.activeInHierarchy && found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type needed in require.types.Where(t => GetComponent(t) == null))
                {
                    AddComponent(needed);
                }
            }
            if (type == typeof(Transform) || (type == typeof(RectTransform) && tr is RectTransform))
            {
                return tr;
            }
            if (type == typeof(RectTransform))
            {
                // UI objects carry a RectTransform in place of the Transform: same place in the hierarchy
                var rect = new RectTransform();
                tr.MoveTo(rect);
                components[components.IndexOf(tr)] = rect;
                tr = rect;
                return rect;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            c.order = Engine.NextOrder();
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                Engine.Behaviours.Add(mb);
                Engine.Sync(mb);
            }
            return c;
        }

        // calls the method on every MonoBehaviour of an active object, private ones too
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            bool received = false;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo m = Engine.Method(mb.GetType(), methodName, value == null ? 0 : 1) ?? Engine.Method(mb.GetType(), methodName, value == null ? 1 : 0);
                if (m == null || mb.destroyed)
                {
                    continue;
                }
                received = true;
                object[] args = null;
                if (m.GetParameters().Length == 1)
                {
                    Type p = m.GetParameters()[0].ParameterType;
                    args = new[] { value ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
                }
                Engine.Run(m, mb, args);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }
    }
}
