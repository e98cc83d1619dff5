// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, a script whose messages the frame loop calls.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnableCalled, started;
        internal readonly List<Coroutine> running = new List<Coroutine>();

        // Runs the routine at once up to its first yield, like Unity.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (destroyed || go == null || go.isAsset || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            running.Add(c);
            EngineLoop.coroutines.Add(c);
            c.Resume();
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.owner == this) routine.Finish();
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in running.ToArray()) c.Finish();
        }
    }
}
