// Part of the stand-in for the Unity engine: MonoBehaviour (coroutines, Invoke, print); the lifecycle itself runs in Engine.
using System.Collections;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool live;

        public static void print(object message) => Debug.Log(message);
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public void StopAllCoroutines() => Engine.StopAll(this);
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, -1f);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.Methods(GetType(), methodName)
                .Where(x => typeof(IEnumerator).IsAssignableFrom(x.ReturnType) && x.GetParameters().Length <= 1)
                .OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1)
                .FirstOrDefault();
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 1 ? new[] { value } : null;
            return Engine.StartCoroutine(this, (IEnumerator)Engine.Run(m, this, args));
        }
    }
}
