// Stand-in for the engine's MonoBehaviour: coroutines (by IEnumerator or by method name) that wait
// a frame, game seconds, a download, a scene load or another coroutine; Invoke and InvokeRepeating.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal float resumeAt;
        internal int yieldedFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.methodName = methodName;
            stack.Push(routine);
        }

        internal bool Ready()
        {
            if (Time.frameCount <= yieldedFrame) return false;
            switch (waitingFor)
            {
                case WaitForSeconds _: return Time.time >= resumeAt;
                case WWW w: return w.isDone;
                case AsyncOperation a: return a.isDone;
                case Coroutine c: return c.done;
                default: return true;
            }
        }

        /// <summary>Runs the routine to its next yield.</summary>
        internal void Step()
        {
            while (stack.Count > 0)
            {
                // A coroutine here ends only when it finishes, when it is stopped or when its
                // owner is destroyed; in Unity, deactivating the owner's GameObject also ends it.
                if (!owner || done) { done = true; return; }
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                waitingFor = top.Current;
                yieldedFrame = Time.frameCount;
                if (waitingFor is IEnumerator nested) { stack.Push(nested); continue; }
                if (waitingFor is WaitForSeconds s) resumeAt = Time.time + s.seconds;
                return;
            }
            done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<Invocation> invocations = new List<Invocation>();

        internal sealed class Invocation
        {
            public string method;
            public float at;
            public float repeat;
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Run(routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName);
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return Run(routine, methodName);
        }

        Coroutine Run(IEnumerator routine, string methodName)
        {
            var c = new Coroutine(this, routine, methodName);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        /// <summary>
        /// This stops only coroutines started by method name, as in Unity; unlike Unity, the stub
        /// has no overload that takes a Coroutine or an IEnumerator.
        /// </summary>
        public void StopCoroutine(string methodName)
        {
            foreach (var c in coroutines.Where(c => c.methodName == methodName)) c.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in coroutines) c.done = true;
        }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invocations.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
        }

        public void CancelInvoke() { invocations.Clear(); }

        public void CancelInvoke(string methodName) { invocations.RemoveAll(i => i.method == methodName); }

        /// <summary>Resumes the coroutines whose wait is over and fires the invocations that are due.</summary>
        internal void Tick()
        {
            foreach (var c in coroutines.ToList())
                if (!c.done && c.Ready()) c.Step();
            coroutines.RemoveAll(c => c.done);
            foreach (var i in invocations.ToList())
            {
                if (Time.time < i.at || !invocations.Contains(i)) continue;
                if (i.repeat > 0f) i.at += i.repeat; else invocations.Remove(i);
                Engine.Call(this, i.method);
            }
        }
    }
}
