// Part of the stand-in for the Unity engine: the core that keeps the objects and runs frames, lifecycles, coroutines, invokes and scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class InvokeCall
    {
        public MonoBehaviour target;
        public string method;
        public double due;
        public double repeat;
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<InvokeCall> Invokes = new List<InvokeCall>();
        internal static readonly List<KeyValuePair<Object, double>> Destroys = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static string SceneName = "";
        internal static string PendingScene;
        internal static bool Building;
        static int order;
        static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<(Type, string, int), MethodInfo> exactCache = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        const BindingFlags AllInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static int NextOrder() => ++order;

        // ---- reflection: game methods of any access, the most derived first ----

        internal static MethodInfo[] Methods(Type type, string name)
        {
            if (!methodCache.TryGetValue((type, name), out MethodInfo[] found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    list.AddRange(t.GetMethods(AllInstance).Where(m => m.Name == name && !m.IsGenericMethodDefinition));
                }
                methodCache[(type, name)] = found = list.ToArray();
            }
            return found;
        }

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (!exactCache.TryGetValue((type, name, parameters), out MethodInfo found))
            {
                exactCache[(type, name, parameters)] = found = Methods(type, name).FirstOrDefault(m => m.GetParameters().Length == parameters);
            }
            return found;
        }

        // an exception in game code is logged and the frame goes on, as in Unity
        internal static object Run(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        internal static object Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name, 0);
            return m == null ? null : Run(m, mb, null);
        }

        internal static List<GameObject> Tree(GameObject root)
        {
            var list = new List<GameObject> { root };
            for (int i = 0; i < list.Count; i++)
            {
                list.InsertRange(i + 1, list[i].transform.children.Select(c => c.gameObject));
            }
            return list;
        }

        // ---- lifecycle: Awake on first activation, OnEnable/OnDisable as active && enabled changes ----

        internal static void Sync(MonoBehaviour mb)
        {
            if (mb.destroyed)
            {
                return;
            }
            bool active = mb.gameObject.activeInHierarchy;
            if (!active)
            {
                StopAll(mb);
            }
            if (Building)
            {
                return;
            }
            if (active && !mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            bool live = !mb.destroyed && mb.awoken && mb.enabledField && mb.gameObject.activeInHierarchy;
            if (live != mb.live)
            {
                mb.live = live;
                Call(mb, live ? "OnEnable" : "OnDisable");
            }
        }

        internal static void SyncTree(GameObject root)
        {
            Tree(root).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList().ForEach(Sync);
        }

        // ---- one frame ----

        internal static void Step(float dt)
        {
            Time.Advance(dt);
            Input.NextFrame();
            foreach (MonoBehaviour mb in Behaviours.FindAll(b => b.live && !b.started))
            {
                if (!mb.destroyed && mb.live && !mb.started)
                {
                    mb.started = true;
                    if (Call(mb, "Start") is IEnumerator routine)
                    {
                        StartCoroutine(mb, routine);
                    }
                }
            }
            if (Time.deltaTime > 0f)
            {
                CallAll("FixedUpdate");
            }
            CallAll("Update");
            RunInvokes();
            RunCoroutines(false);
            CallAll("LateUpdate");
            RunCoroutines(true);
            foreach (KeyValuePair<Object, double> pending in Destroys.FindAll(p => p.Value <= Time.timeD))
            {
                Destroys.Remove(pending);
                DestroyNow(pending.Key);
            }
            if (PendingScene != null)
            {
                LoadScene(PendingScene);
            }
        }

        static void CallAll(string name)
        {
            foreach (MonoBehaviour mb in Behaviours.FindAll(b => b.live && b.started))
            {
                if (!mb.destroyed && mb.live)
                {
                    Call(mb, name);
                }
            }
        }

        // ---- Invoke (scaled time; goes on while the object is inactive, as in Unity) ----

        internal static void Invoke(MonoBehaviour mb, string method, float delay, float repeat)
        {
            if (!mb.destroyed)
            {
                Invokes.Add(new InvokeCall { target = mb, method = method, due = Time.timeD + delay, repeat = repeat });
            }
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            Invokes.RemoveAll(i => ReferenceEquals(i.target, mb) && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeCall call in Invokes.Where(i => i.due <= Time.timeD).OrderBy(i => i.due).ToList())
            {
                if (!Invokes.Contains(call))
                {
                    continue;
                }
                if (call.repeat > 0)
                {
                    call.due += call.repeat;
                }
                else
                {
                    Invokes.Remove(call);
                }
                MethodInfo m = Method(call.target.GetType(), call.method, 0);
                if (m == null)
                {
                    Debug.LogError("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
                }
                else
                {
                    Run(m, call.target, null);
                }
            }
        }

        // ---- coroutines: run to the first yield at once, then resume in the frame phases ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null || owner.destroyed)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            Coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                bool more = false;
                try
                {
                    more = c.routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                if (c.done)
                {
                    return;
                }
                if (!more)
                {
                    Stop(c);
                    c.waiters.Where(w => !w.done && w.child == c).ToList().ForEach(Advance);
                    return;
                }
                object y = c.routine.Current;
                c.frame = Time.frameCount;
                c.kind = y is WaitForSeconds ? Coroutine.Wait.Seconds : y is WaitForEndOfFrame ? Coroutine.Wait.EndOfFrame : Coroutine.Wait.Frame;
                c.until = y is WaitForSeconds seconds ? Time.timeD + seconds.seconds : 0;
                c.child = null;
                if (y is Coroutine || y is IEnumerator)
                {
                    // a nested routine or a started coroutine: wait for it, and go on at once when it ends
                    Coroutine child = y as Coroutine ?? StartCoroutine(c.owner, (IEnumerator)y);
                    if (child == null || child.done)
                    {
                        continue;
                    }
                    c.kind = Coroutine.Wait.Child;
                    c.child = child;
                    child.waiters.Add(c);
                }
                return;
            }
        }

        internal static void Stop(Coroutine c)
        {
            c.done = true;
            Coroutines.Remove(c);
        }

        internal static void StopAll(MonoBehaviour mb)
        {
            Coroutines.FindAll(c => ReferenceEquals(c.owner, mb)).ForEach(Stop);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in Coroutines.ToArray())
            {
                bool due = endOfFrame
                    ? c.kind == Coroutine.Wait.EndOfFrame
                    : Time.frameCount > c.frame && (c.kind == Coroutine.Wait.Frame || (c.kind == Coroutine.Wait.Seconds && Time.timeD >= c.until));
                if (due && !c.done)
                {
                    Advance(c);
                }
            }
        }

        // ---- Destroy: at the end of the frame (or after t seconds); the whole hierarchy for a GameObject ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj)
            {
                Destroys.Add(new KeyValuePair<Object, double>(obj, Time.timeD + delay));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (obj is Component c)
            {
                Farewell(new List<Component> { c });
                c.gameObject.components.Remove(c);
                MarkDestroyed(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void DestroyGameObject(GameObject root)
        {
            if (root.dying)
            {
                return;
            }
            List<GameObject> tree = Tree(root);
            tree.ForEach(g => g.dying = true);
            Farewell(tree.SelectMany(g => g.components).ToList());
            root.transform.parentField?.children.Remove(root.transform);
            root.transform.parentField = null;
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                g.components.ForEach(MarkDestroyed);
                Objects.Remove(g);
            }
        }

        static void Farewell(List<Component> components)
        {
            var behaviours = components.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour mb in behaviours.Where(b => b.live))
            {
                mb.live = false;
                Call(mb, "OnDisable");
            }
            foreach (MonoBehaviour mb in behaviours.Where(b => b.awoken && !b.destroyed))
            {
                Call(mb, "OnDestroy");
            }
        }

        static void MarkDestroyed(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                StopAll(mb);
                CancelInvoke(mb, null);
                Behaviours.Remove(mb);
            }
        }

        // ---- Instantiate: clone the hierarchy, MemberwiseClone each component, point references into the original at the clones ----

        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, bool hasPose, Vector3 position, Quaternion rotation)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source is null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, null, map);
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
            {
                RemapFields(c, map);
            }
            clone.name = source.name + "(Clone)";
            Transform t = clone.transform;
            if (parent is null || worldSpace)
            {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }
            if (!(parent is null))
            {
                t.SetParent(parent, worldSpace);
            }
            if (hasPose)
            {
                t.position = position;
                t.rotation = rotation;
            }
            if (!Building)
            {
                SyncTree(clone);
            }
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var t = (Transform)source.transform.CloneObject();
            t.children = new List<Transform>();
            t.parentField = parent;
            parent?.children.Add(t);
            var go = new GameObject(source.name, t) { tag = source.tag, layer = source.layer, activeSelfField = source.activeSelfField };
            map[source] = go;
            map[source.transform] = t;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var copy = (Component)c.CloneObject();
                copy.go = go;
                copy.order = NextOrder();
                go.components.Add(copy);
                map[c] = copy;
                if (copy is MonoBehaviour mb)
                {
                    mb.awoken = mb.started = mb.live = false;
                    Behaviours.Add(mb);
                }
            }
            source.transform.children.ToList().ForEach(child => CloneTree(child.gameObject, t, map));
            return go;
        }

        static void RemapFields(object target, Dictionary<Object, Object> map)
        {
            for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(AllInstance))
                {
                    f.SetValue(target, Remap(f.GetValue(target), map, 0));
                }
            }
        }

        // arrays, lists and [Serializable] game types are copied as Unity's serialization does; events are not copied
        static object Remap(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Delegate)
            {
                return null;
            }
            Type t = value?.GetType();
            if (value == null || value is string || t.IsPrimitive || t.IsEnum || depth > 8)
            {
                return value;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map, depth + 1), i);
                }
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                {
                    list.Add(Remap(item, map, depth + 1));
                }
                return list;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly)
            {
                object copy = t.IsValueType ? value : memberwiseClone.Invoke(value, null);
                for (Type k = t; k != typeof(object); k = k.BaseType)
                {
                    foreach (FieldInfo f in k.GetFields(AllInstance))
                    {
                        f.SetValue(copy, Remap(f.GetValue(copy), map, depth + 1));
                    }
                }
                return copy;
            }
            return value;
        }

        // ---- scenes ----

        internal static void LoadScene(string name)
        {
            PendingScene = null;
            if (!Scenes.TryGetValue(name, out Action build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been registered with the host.");
                return;
            }
            Objects.Where(go => go.transform.parentField is null && !go.dontDestroy).ToList().ForEach(DestroyGameObject);
            Destroys.RemoveAll(p => !p.Key);
            SceneName = name;
            Building = true;
            try
            {
                build();
            }
            finally
            {
                Building = false;
            }
            Behaviours.ToList().ForEach(Sync);
        }

        internal static void Reset()
        {
            Building = false;
            for (int pass = 0; pass < 3; pass++)
            {
                Objects.Where(go => go.transform.parentField is null).ToList().ForEach(DestroyGameObject);
            }
            Objects.ForEach(go => go.destroyed = true);
            Objects.Clear();
            Behaviours.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            Destroys.Clear();
            PendingScene = null;
            SceneName = "";
            PlayerPrefs.DeleteAll();
            Time.Reset();
            Input.Reset();
            Random.InitState(1);
        }
    }
}
