/*
 * Hosts a prefab instance as a child of its own transform. The prefab is loaded once at Init, or
 * lazily on each Draw when shouldLoadPrefabOnDraw is set. All loading goes through
 * InitPrefabWithFullParameters, which records the instance name in currentPrefabName. Draw
 * compares that name with the child found under the prefab's name to decide whether the child must
 * be replaced. Clear removes the child found by the prefab name.
 */
namespace Zaltarex.UI
{
    using System.Collections.Generic;
    using Zaltarex.Messages;
    using Zaltarex.UI.Messages;
    using Zaltarex.Utils;
    using UnityEngine;

    public class PlaceholderView : UIView, IUIScript, IPlaceholder
    {
        [SerializeField]
        protected ZaltarexMenu.CommonPrefab prefab;

        [SerializeField]
        protected bool shouldLoadPrefabOnDraw;

        private string currentPrefabName;
        public virtual Transform PrefabInstance
        {
            get
            {
                return this.transform.Find(this.prefab.name);
            }
        }

        public virtual void Init(Dictionary<string, string> parameters)
        {
            if (!this.shouldLoadPrefabOnDraw)
            {
                this.LoadPrefab();
            }
        }

        public override void Draw(object message)
        {
            base.Draw(message);
            if (shouldLoadPrefabOnDraw)
            {
                // Example: after the prefab field changes from A to B, no child named B is found.
                // The child recorded in currentPrefabName is destroyed, and B is loaded with its
                // parameters.
                var prefabInstance = ComponentUtils.FindChild(this.transform, this.prefab.name);
                if (prefabInstance == null)
                {
                    var currentPrefabInstance = ComponentUtils.FindChild(this.transform, this.currentPrefabName);
                    if (currentPrefabInstance != null)
                    {
                        Destroy(currentPrefabInstance);
                    }

                    this.InitPrefabWithFullParameters(this.prefab.name, this.prefab.ParametersMap);
                }
                else if (prefabInstance.name != this.currentPrefabName)
                {
                    Destroy(prefabInstance);
                    this.InitPrefabWithFullParameters(this.prefab.name, this.prefab.ParametersMap);
                }
            }
        }

        public void Clear()
        {
            var instance = this.PrefabInstance;
            if (instance != null)
            {
                DestroyImmediate(instance.gameObject);
            }
        }

        [ContextMenu("Load Prefab")]
        private GameObject LoadPrefab()
        {
            return this.InitPrefabWithFullParameters(this.prefab.name, this.prefab.ParametersMap);
        }

        protected GameObject InitPrefabWithFullParameters(string prefabName, Dictionary<string, string> parameters)
        {
            GameObject prefabInstance = UIManager.GetPrefabUnderParent("Gui", prefabName, this.transform, true);
            prefabInstance.SetActive(true);

            this.currentPrefabName = prefabInstance.name;
            // Passing true includes inactive children, so every IUIScript in the instance receives
            // the parameters before the hub message is sent.
            var scripts = prefabInstance.GetComponentsInChildren<IUIScript>(true);
            foreach (var script in scripts)
            {
                script.Init(parameters);
            }

            // The one-time initialization message goes through a hub on this same object, when one
            // exists, after all child scripts have been initialized.
            var messagesHub = this.GetComponent<IMessagesHub>();
            if (messagesHub != null)
            {
                messagesHub.Dispatch<UIOneTimeInitializationMessage>(UIOneTimeInitializationMessage.instance);
            }

            return prefabInstance;
        }
    }
}
