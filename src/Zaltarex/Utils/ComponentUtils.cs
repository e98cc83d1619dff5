using UnityEngine;

namespace Zaltarex.Utils
{
    public static class ComponentUtils
    {
        /// <summary>The direct child named name, active or not, or null.</summary>
        public static GameObject FindChild(Transform parent, string name)
        {
            foreach (Transform child in parent)
                if (child.name == name)
                    return child.gameObject;
            return null;
        }

        /// <summary>Keeps a reference set in the inspector, else takes the first T in the component's children.</summary>
        public static void InitReferenceToComponentInChildren<T>(Component component, ref T reference) where T : Component
        {
            if (reference == null)
                reference = component.GetComponentInChildren<T>();
        }
    }
}
