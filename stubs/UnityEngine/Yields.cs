// Part of the stand-in for the Unity engine: what a coroutine can yield, and the Coroutine handle.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, Seconds, EndOfFrame, Child }

        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal Wait kind;
        internal int frame;
        internal double until;
        internal Coroutine child;
        internal bool done;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();

        internal Coroutine()
        {
        }
    }
}
