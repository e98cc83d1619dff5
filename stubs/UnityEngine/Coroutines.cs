// Stand-in for the Unity engine (UnityEngine): coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    // Waits unscaled time (Time.realtimeSinceStartup).
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        double waitUntil = -1;

        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (waitUntil < 0) waitUntil = Time.realD + waitTime;
                bool wait = Time.realD + Time.Tolerance < waitUntil;
                if (!wait) waitUntil = -1;
                return wait;
            }
        }

        public override void Reset() => waitUntil = -1;
    }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        double waitUntil;
        int lastFrame;
        internal bool done;
        List<Coroutine> waiters;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        // Ready once a frame has passed since it last ran, and what it yielded is over.
        internal bool IsReady()
        {
            if (done || Time.frameCount <= lastFrame) return false;
            if (waitingFor is WaitForSeconds) return Time.timeD + Time.Tolerance >= waitUntil;
            if (waitingFor is Coroutine other) return other.done;
            // Any yielded value other than WaitForSeconds, a Coroutine or an IEnumerator, null
            // included, waits exactly one frame in this stub, whereas Unity gives its other yield
            // instructions their own timing.
            return true;
        }

        internal void Resume()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish();
                    return;
                }
                if (done) return;
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) { Finish(); ResumeWaiters(); return; }
                    continue;
                }
                object yielded = top.Current;
                lastFrame = Time.frameCount;
                if (yielded is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                waitingFor = yielded;
                if (yielded is WaitForSeconds w) waitUntil = Time.timeD + w.seconds;
                if (yielded is Coroutine other && !other.done) (other.waiters ??= new List<Coroutine>()).Add(this);
                return;
            }
        }

        // A coroutine waiting on this one goes on in the same frame, like Unity.
        void ResumeWaiters()
        {
            if (waiters == null) return;
            foreach (Coroutine waiter in waiters)
                if (!waiter.done && waiter.waitingFor == this) waiter.Resume();
            waiters = null;
        }

        internal void Finish()
        {
            done = true;
            owner.running.Remove(this);
        }
    }
}
