using UnityEngine;
using Zaltarex;

namespace Product.UI
{
    /// <summary>
    /// The choices the clan form steps through.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Clans/Clans Settings")]
    public class ClansSettingsModel : ScriptableSingleton<ClansSettingsModel>
    {
        /// <summary>
        /// Minimum stages a clan can ask of its members, in ascending order.
        /// </summary>
        [SerializeField] private int[] clanMinMaxStageOptions;
        /// <summary>
        /// Days of inactivity after which a member is kicked.
        /// </summary>
        [SerializeField] private int[] clanAutoKickDaysOptions;

        public int[] ClanMinMaxStageOptions { get { return clanMinMaxStageOptions; } }
        public int[] ClanAutoKickDaysOptions { get { return clanAutoKickDaysOptions; } }
    }
}
