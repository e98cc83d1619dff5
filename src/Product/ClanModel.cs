using System.Collections.Generic;
using UnityEngine;
using Product.Server;

namespace Product
{
    /// <summary>
    /// A clan the player edits, the asset behind the clan form.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Clans/Clan Model")]
    public class ClanModel : ScriptableObject, IModifiableClanModel
    {
        /// <summary>
        /// Unity does not serialize auto-properties, so none of these values is saved in the asset.
        /// They exist only while the game runs.
        /// </summary>
        public string ClanId { get; set; }
        public string ClanCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int IconId { get; set; }
        public int CreationTime { get; set; }
        public int LastModified { get; set; }
        public string CountryCode { get; set; }
        public int MaxStageRequirement { get; set; }
        public int AutoKickDays { get; set; }
        public ClanChallengeModel ClanChallengeModel { get; set; }
        /// <summary>
        /// Nothing here creates this dictionary; it stays null until a caller sets it.
        /// </summary>
        public Dictionary<string, ClanMemberModel> ClanMembers { get; set; }
    }
}
