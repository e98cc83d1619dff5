// Stand-in for the Unity engine (UnityEngine): the frame loop, with EngineLoop as the host's and tests' entry.
// Unity has no EngineLoop class: Step plays one frame, Reset starts a clean engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // Scene objects and scripts in creation order; assets are not in them.
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<ScriptableObject> scriptableObjects = new List<ScriptableObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static bool inFrame;

        static readonly Type[] NoArgs = Type.EmptyTypes;
        static readonly Type[] BoolArg = { typeof(bool) };
        static readonly Dictionary<(Type, string), MethodInfo> messageCache = new Dictionary<(Type, string), MethodInfo>();

        // One frame of deltaTime seconds: time, Start, Update, coroutines, then Destroys.
        public static void Step(float deltaTime)
        {
            if (inFrame) throw new InvalidOperationException("EngineLoop.Step called from inside a frame");
            inFrame = true;
            try
            {
                Time.Advance(deltaTime);
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (!mb.started && mb.awoken && IsRunning(mb))
                    {
                        mb.started = true;
                        Send(mb, "Start");
                    }
                }
                // Only Start and Update are sent each frame in this stub, whereas Unity also sends
                // FixedUpdate and LateUpdate.
                CallOnRunning("Update");
                foreach (Coroutine c in coroutines.ToArray())
                    if (c.IsReady()) c.Resume();
                coroutines.RemoveAll(c => c.done);
                while (pendingDestroy.Count > 0)
                {
                    Object[] batch = pendingDestroy.ToArray();
                    pendingDestroy.Clear();
                    foreach (Object o in batch) DestroyNow(o);
                }
            }
            finally
            {
                inFrame = false;
            }
        }

        // Forgets every object (they all compare equal to null afterwards, no messages are sent) and
        // resets Time, Random and the registered resources.
        public static void Reset()
        {
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
            pendingDestroy.Clear();
            foreach (GameObject go in gameObjects.ToArray()) MarkDestroyed(go);
            foreach (ScriptableObject so in scriptableObjects) so.destroyed = true;
            foreach (Object asset in Resources.registered.Values)
            {
                if (asset is GameObject go) MarkDestroyed(go);
                else asset.destroyed = true;
            }
            gameObjects.Clear();
            behaviours.Clear();
            scriptableObjects.Clear();
            Resources.registered.Clear();
            AssetFiles.loaded.Clear();
            Time.Reset();
            Random.InitState(0);
            inFrame = false;
        }

        // OnApplicationPause(bool) on every active MonoBehaviour.
        public static void SendApplicationPause(bool paused)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.go.activeInHierarchy) Send(mb, "OnApplicationPause", BoolArg, paused);
        }

        // OnApplicationQuit() on every active MonoBehaviour.
        public static void SendApplicationQuit()
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (!mb.destroyed && mb.awoken && mb.go.activeInHierarchy) Send(mb, "OnApplicationQuit");
        }

        static bool IsRunning(MonoBehaviour mb) => !mb.destroyed && mb.m_Enabled && mb.go.activeInHierarchy;

        static void CallOnRunning(string message)
        {
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && IsRunning(mb)) Send(mb, message);
        }

        // ---- messages ----

        static MethodInfo FindMessage(Type type, string message, Type[] args)
        {
            if (messageCache.TryGetValue((type, message), out MethodInfo found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
            {
                found = t.GetMethod(message, flags, null, args, null);
                if (found != null) break;
            }
            messageCache[(type, message)] = found;
            return found;
        }

        internal static void Send(Object target, string message) => Send(target, message, NoArgs, null);

        // Calls the message if the script declares it; an exception is logged, like Unity, and play goes on.
        // A Start written as a coroutine runs as one.
        static void Send(Object target, string message, Type[] argTypes, object arg)
        {
            MethodInfo m = FindMessage(target.GetType(), message, argTypes);
            if (m == null) return;
            try
            {
                object result = m.Invoke(target, argTypes.Length == 0 ? null : new[] { arg });
                // Any message that returns an IEnumerator starts a coroutine in this stub, Awake
                // and Update included, whereas Unity lets only some messages, Start among them,
                // run as coroutines.
                if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        // ---- activation ----

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (!mb.destroyed && mb.m_Enabled && !mb.onEnableCalled && mb.go.activeInHierarchy)
            {
                mb.onEnableCalled = true;
                Send(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnableCalled) return;
            mb.onEnableCalled = false;
            Send(mb, "OnDisable");
        }

        // The object has just become active in the hierarchy: Awake/OnEnable down its active subtree.
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed && go.activeInHierarchy) AwakeAndEnable(mb);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject);
        }

        // The object has just become inactive: its subtree's coroutines stop and OnDisable runs.
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    mb.StopAllCoroutines();
                    Disable(mb);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Deactivate(child.gameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.destroyed || mb.go == null || mb.go.isAsset || !mb.go.activeInHierarchy) return;
            if (mb.m_Enabled) AwakeAndEnable(mb);
            else Disable(mb);
        }

        // A prefab: the subtree leaves the scene (no messages, not found by Find/FindObjectsOfType).
        internal static void MakeAsset(GameObject go)
        {
            go.isAsset = true;
            gameObjects.Remove(go);
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    behaviours.Remove(mb);
                }
            }
            foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
        }

        // The reverse, for a fresh clone: joins the scene in pre-order (its creation order).
        internal static void AddToScene(GameObject go)
        {
            go.isAsset = false;
            gameObjects.Add(go);
            foreach (Component c in go.components)
                if (c is MonoBehaviour mb) behaviours.Add(mb);
            foreach (Transform child in go.transform.children) AddToScene(child.gameObject);
        }

        // ---- destruction ----

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                    if (!go.isAsset && go.activeInHierarchy) Deactivate(go);
                    SendOnDestroy(go);
                    go.transform.parent?.children.Remove(go.transform);
                    MarkDestroyed(go);
                    break;
                case Transform t:
                    Debug.LogError("Can't destroy Transform component of '" + t.name + "'. Destroy the game object instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour mb)
                    {
                        mb.StopAllCoroutines();
                        Disable(mb);
                        if (mb.awoken) Send(mb, "OnDestroy");
                        behaviours.Remove(mb);
                    }
                    c.go.components.Remove(c);
                    c.destroyed = true;
                    break;
                case ScriptableObject so:
                    if (so.enabledState)
                    {
                        so.enabledState = false;
                        Send(so, "OnDisable");
                    }
                    Send(so, "OnDestroy");
                    so.destroyed = true;
                    scriptableObjects.Remove(so);
                    break;
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void SendOnDestroy(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Send(mb, "OnDestroy");
            foreach (Transform child in go.transform.children.ToArray()) SendOnDestroy(child.gameObject);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            gameObjects.Remove(go);
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb)
                {
                    foreach (Coroutine co in mb.running.ToArray()) co.done = true;
                    mb.running.Clear();
                    behaviours.Remove(mb);
                }
            }
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }
    }
}
