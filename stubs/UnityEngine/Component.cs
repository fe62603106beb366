// Part of the stand-in for the Unity engine: Component and Behaviour (enabled calls OnEnable/OnDisable).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal int order;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go is null ? base.name : go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string tag) => go.CompareTag(tag);
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, null, options);
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.BroadcastMessage(methodName, value, options);
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

        public bool isActiveAndEnabled => enabledField && go.activeInHierarchy;

        public bool enabled
        {
            get
            {
                return enabledField;
            }
            set
            {
                if (enabledField != value)
                {
                    enabledField = value;
                    if (this is MonoBehaviour mb)
                    {
                        Engine.Sync(mb);
                    }
                }
            }
        }
    }
}
