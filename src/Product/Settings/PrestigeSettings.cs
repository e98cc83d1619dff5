using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;

namespace Product.Settings
{
    /// <summary>
    /// The prestige reset: every bonus comes off, the owners of the game values reset them, and the lasting
    /// bonuses (skills, garden) are applied again.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Prestige Settings")]
    public class PrestigeSettings : ScriptableSingleton<PrestigeSettings>
    {
        public static event Action OnBeforePrestigeReset;
        public static event Action OnPrestigeReset;

        public bool IsDuringPrestige { get; private set; }

        public void Prestige()
        {
            IsDuringPrestige = true;
            if (OnBeforePrestigeReset != null)
                OnBeforePrestigeReset();
            BonusesSettings.Instance.RemoveAllBonuses();
            if (OnPrestigeReset != null)
                OnPrestigeReset();
            GlobalMessagesHub.Instance.Dispatch(RequestResetOnPrestigeMessage.instance);
            GlobalMessagesHub.Instance.Dispatch(RequestReapplyOnPrestigeMessage.instance);
            IsDuringPrestige = false;
        }
    }
}
