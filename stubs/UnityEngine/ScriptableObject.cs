// Stand-in for the Unity engine (UnityEngine): ScriptableObject, a data asset created in code here.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        internal bool enabledState;

        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        // Serialized fields are filled like Unity's serializer, then Awake and OnEnable run.
        public static ScriptableObject CreateInstance(Type type)
        {
            if (!typeof(ScriptableObject).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("CreateInstance: '" + type + "' is not a concrete ScriptableObject type.");
                return null;
            }
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Serializer.ApplyNeverNullRule(so);
            Start(so);
            return so;
        }

        internal static void Start(ScriptableObject so)
        {
            EngineLoop.scriptableObjects.Add(so);
            EngineLoop.Send(so, "Awake");
            if (so.destroyed) return;
            so.enabledState = true;
            EngineLoop.Send(so, "OnEnable");
        }
    }
}
