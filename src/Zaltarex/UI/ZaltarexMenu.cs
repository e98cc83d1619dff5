using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex.UI.Messages;

namespace Zaltarex.UI
{
    public static class ZaltarexMenu
    {
        /// <summary>
        /// A prefab of the "Gui" folder named by the inspector, with the parameters its UI scripts
        /// get in Init.
        /// </summary>
        [Serializable]
        public class CommonPrefab
        {
            [Serializable]
            public struct Parameter
            {
                public string name;
                public string value;
            }

            public string name;
            public Parameter[] parameters;

            /// <summary>
            /// The parameters by name (the engine serializes no dictionaries, so it is built here).
            /// </summary>
            public Dictionary<string, string> ParametersMap
            {
                get
                {
                    var map = new Dictionary<string, string>();
                    foreach (Parameter parameter in parameters)
                        map[parameter.name] = parameter.value;
                    return map;
                }
            }
        }

        /// <summary>
        /// Draws a UI object: shows it first when show is set, then refreshes its UIControllers (the
        /// inactive ones too when includeInactive is set), each after its one-time initialization
        /// when initialize is set.
        /// </summary>
        public static void DrawUI(GameObject ui, bool includeInactive, bool initialize = false, bool show = false)
        {
            if (show)
                ui.SetActive(true);
            foreach (UIController controller in ui.GetComponentsInChildren<UIController>(includeInactive))
            {
                if (initialize)
                    controller.OnMessage(UIOneTimeInitializationMessage.instance);
                controller.Refresh();
            }
        }
    }
}
