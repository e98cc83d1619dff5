/*
 * Asks a serialized UI controller to refresh, passing a null message, whenever the action fires.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Zaltarex.Actions
{
    public class RefreshUIAction : ZaltarexAction
    {
        [SerializeField]
        UIController controller;

        protected override void _ActivateAction()
        {
            controller.Refresh(null);
        }
    }
}
