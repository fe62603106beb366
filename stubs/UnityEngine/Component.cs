// Part of the stand-in for the Unity engine: Component and Behaviour (enabled calls OnEnable/OnDisable).
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;
        internal int order;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go is null ? base.name : go.name; set => go.name = value; }
        public string tag => go.tag;
        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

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
