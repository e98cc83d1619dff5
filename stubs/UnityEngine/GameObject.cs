// Stand-in for the Unity engine (UnityEngine): GameObject, a named node holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Holds its components in one list with the transform added first, and passes activation and
    /// the Awake/OnEnable of added behaviours on to EngineLoop; objects marked as assets skip both.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        // An asset (a prefab registered with Resources) lives outside the scene: no messages, not found.
        internal bool isAsset;
        Transform m_Transform;
        string m_Name;

        public GameObject(string name) : this(name, true, false) { }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool register, bool rectTransform)
        {
            m_Name = name;
            SetTransform(rectTransform ? new RectTransform() : new Transform());
            components.Add(m_Transform);
            if (register) EngineLoop.gameObjects.Add(this);
            else isAsset = true;
        }

        internal void SetTransform(Transform t)
        {
            m_Transform = t;
            t.go = this;
        }

        internal override string GetName() => m_Name;
        internal override void SetName(string value) => m_Name = value;

        public Transform transform => m_Transform;

        public bool activeSelf => active;

        public bool activeInHierarchy
            => active && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value || destroyed) return;
            bool before = activeInHierarchy;
            active = value;
            if (isAsset || before == activeInHierarchy) return;
            if (value) EngineLoop.Activate(this);
            else EngineLoop.Deactivate(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) && !(m_Transform is RectTransform))
                return m_Transform.ReplaceWithRectTransform();
            if (typeof(Transform).IsAssignableFrom(type)) return m_Transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + type + "' is not a concrete component type.");
                return null;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (req.m_Type0 != null && GetComponent(req.m_Type0) == null) AddComponent(req.m_Type0);

            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            Serializer.ApplyNeverNullRule(c);
            if (!isAsset && c is MonoBehaviour mb)
            {
                EngineLoop.behaviours.Add(mb);
                if (activeInHierarchy) EngineLoop.AwakeAndEnable(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (c is T t) list.Add(t);
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            CollectInChildren(this, includeInactive, list);
            return list.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.components)
                if (c is T t) list.Add(t);
            foreach (Transform child in go.m_Transform.children.ToArray())
                CollectInChildren(child.gameObject, includeInactive, list);
        }

        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        // Active scene objects only, by name.
        public static GameObject Find(string name)
        {
            // Compares the whole name only, so a name containing '/' is not followed as a path
            // down the hierarchy the way Unity's Find follows it.
            foreach (GameObject go in EngineLoop.gameObjects)
                if (!go.destroyed && go.m_Name == name && go.activeInHierarchy) return go;
            return null;
        }
    }
}
