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
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public void StopCoroutine(string methodName) => Engine.Coroutines.FindAll(c => ReferenceEquals(c.owner, this) && c.method == methodName).ForEach(Engine.Stop);
        public void StopCoroutine(IEnumerator routine) => Engine.Coroutines.FindAll(c => ReferenceEquals(c.owner, this) && ReferenceEquals(c.routine, routine)).ForEach(Engine.Stop);
        public void StopAllCoroutines() => Engine.StopAll(this);
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time, -1f);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Invoke(this, methodName, time, repeatRate);
        public void CancelInvoke() => Engine.CancelInvoke(this, null);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public bool IsInvoking() => Engine.Invokes.Exists(i => ReferenceEquals(i.target, this));
        public bool IsInvoking(string methodName) => Engine.Invokes.Exists(i => ReferenceEquals(i.target, this) && i.method == methodName);

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && ReferenceEquals(routine.owner, this))
            {
                Engine.Stop(routine);
            }
        }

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
            return Engine.StartCoroutine(this, (IEnumerator)Engine.Run(m, this, args), methodName);
        }
    }
}
