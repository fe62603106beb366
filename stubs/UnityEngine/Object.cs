// Part of the stand-in for the Unity engine: the base Object (destroyed objects equal null) with Instantiate, Destroy and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int id = ++nextId;
        internal bool destroyed;

        public virtual string name { get; set; } = "";
        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => id;
        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);

        internal Object CloneObject()
        {
            var copy = (Object)MemberwiseClone();
            copy.id = ++nextId;
            copy.destroyed = false;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f) => Engine.ScheduleDestroy(obj, t);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go)
            {
                go.transform.root.gameObject.dontDestroy = true;
            }
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, null, false, true, position, rotation);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Instantiate((Object)original, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        // objects on active GameObjects only, in creation order
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.Objects)
            {
                if (go.activeInHierarchy)
                {
                    if (type.IsInstanceOfType(go))
                    {
                        found.Add(go);
                    }
                    found.AddRange(go.components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)));
                }
            }
            return found.ToArray();
        }
    }
}
