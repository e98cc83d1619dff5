// Stand-in for the Unity engine (UnityEngine): Instantiate's copying of objects and GameObject subtrees.
// References inside the copied subtree point to the copies, like Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(original, null) || original.destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            switch (original)
            {
                case GameObject go:
                    return CloneGameObject(go, map, parent, worldPositionStays);
                case Component c:
                    CloneGameObject(c.gameObject, map, parent, worldPositionStays);
                    return map[c];
                default:
                    // A ScriptableObject (or another asset): a new instance with the serialized fields copied.
                    var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                    map[original] = copy;
                    Serializer.CopySerialized(original, copy, map);
                    Serializer.ApplyNeverNullRule(copy);
                    copy.name = original.name + "(Clone)";
                    if (copy is ScriptableObject so) ScriptableObject.Start(so);
                    return copy;
            }
        }

        // Without a parent the copy sits where the original is in the world; under a parent it keeps the
        // original's local placement, or its world placement when worldPositionStays.
        static GameObject CloneGameObject(GameObject original, Dictionary<Object, Object> map, Transform parent, bool worldPositionStays)
        {
            GameObject root = CloneTree(original, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (!(pair.Key is Component source) || source is Transform) continue;
                Serializer.CopySerialized(source, pair.Value, map);
                Serializer.ApplyNeverNullRule(pair.Value);
                if (source is Behaviour b) ((Behaviour)pair.Value).m_Enabled = b.m_Enabled;
            }
            Transform t = root.transform, from = original.transform;
            if (ReferenceEquals(parent, null))
            {
                t.localPosition = from.position;
                t.localRotation = from.rotation;
            }
            else
            {
                t.parentT = parent;
                parent.children.Add(t);
                if (worldPositionStays)
                {
                    t.position = from.position;
                    t.rotation = from.rotation;
                }
            }
            root.name = original.name + "(Clone)";
            if (ReferenceEquals(parent, null) || !parent.gameObject.isAsset)
            {
                EngineLoop.AddToScene(root);
                if (root.activeInHierarchy) EngineLoop.Activate(root);
            }
            return root;
        }

        // Fresh objects and components, outside the scene until the whole copy is ready.
        static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name, false, original.transform is RectTransform);
            go.active = original.active;
            map[original] = go;
            map[original.transform] = go.transform;
            go.transform.CopyLocalValuesFrom(original.transform);
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = go;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.parentT = go.transform;
                go.transform.children.Add(childCopy.transform);
            }
            return go;
        }
    }
}
