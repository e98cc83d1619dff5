using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.Settings
{
    /// <summary>
    /// A goop. Orders start at 1, as 0 is no goop: goop n has its level at GameState.PetShardLevels[n - 1],
    /// and GameState.ActivePetShard holds the order of the active goop. Every goop adds its damage to the pet's.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Pet Shard Settings")]
    public class PetShardSettings : ZaltarexScriptableObject, IGoopModel
    {
        /// <summary>
        /// Every goop, by order. Goops join when the game awakes; those of an earlier run, destroyed
        /// since, leave then.
        /// </summary>
        public static readonly List<PetShardSettings> allShards = new List<PetShardSettings>();

        [SerializeField] int order;
        [SerializeField] LocalizedTextModel shardName;
        [SerializeField] Sprite icon;
        [SerializeField] string skin;
        [EnumBasedString(typeof(BonusType))]
        [SerializeField] string bonus;
        [SerializeField] float baseBonus;
        [SerializeField] float bonusIncrement;
        /// <summary>
        /// Damage percent at level 1, then the increase per level in each band: up to 40, 41 to 80,
        /// 81 upward.
        /// </summary>
        [SerializeField] float baseDamage;
        [SerializeField] float damageIncrement1to40;
        [SerializeField] float damageIncrement41to80;
        [SerializeField] float damageIncrement81;

        public int Order => order;

        /// <summary>
        /// A goop without a saved level has level 0.
        /// </summary>
        public int Level => (int)GameState.Instance.PetShardLevels.ElementAtOrDefault(order - 1);

        public string Bonus => bonus;

        /// <summary>
        /// Only the active goop gives its bonus.
        /// </summary>
        public float BonusValue => GameState.Instance.ActivePetShard == order ? CalculateActiveBonusValue() : 0f;

        public static PetShardSettings GetShard(int order)
        {
            return allShards.Find(shard => shard.order == order);
        }

        /// <summary>
        /// Null while no goop is active.
        /// </summary>
        public static PetShardSettings GetActivePetShard()
        {
            return GameState.Instance.ActivePetShard == 0 ? null : GetShard((int)GameState.Instance.ActivePetShard);
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            allShards.RemoveAll(shard => shard == null);
            allShards.Add(this);
            allShards.Sort((a, b) => a.order.CompareTo(b.order));
        }

        /// <summary>
        /// AllGoopsModel clears the total when the game awakes; each goop adds its share after.
        /// </summary>
        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();
            ServiceLocator.Get<AllGoopsModel>().TotalPetDamagePercent += CalculateDamagePercent();
        }

        public float CalculateActiveBonusValue()
        {
            return CalculateActiveBonusValue(Level);
        }

        public float CalculateActiveBonusValue(int level)
        {
            return level > 0 ? baseBonus + bonusIncrement * (level - 1) : 0f;
        }

        public float CalculateDamagePercent()
        {
            return CalculateActiveDamagePercent(Level);
        }

        public float CalculateActiveDamagePercent(int level)
        {
            if (level <= 0)
                return 0f;
            return baseDamage + damageIncrement1to40 * (Mathf.Min(level, 40) - 1)
                + damageIncrement41to80 * Mathf.Clamp(level - 40, 0, 40) + damageIncrement81 * Mathf.Max(level - 80, 0);
        }

        /// <summary>
        /// Index 0 is the name, 1 the level.
        /// </summary>
        public string GetText(int index = 0)
        {
            return index == 0 ? shardName.GetText(0) : Level.ToString();
        }

        public Sprite GetSprite(int index = 0)
        {
            return icon;
        }

        public string GetSkin(int index = 0)
        {
            return skin;
        }
    }
}
