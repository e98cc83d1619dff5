using UnityEngine;
using Zaltarex;
using Product.Config;
using Product.Parameters;

namespace Product.Settings
{
    /// <summary>
    /// The blob heroes, by order, and the bulk purchase mode their upgrade prices follow.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/All Heroes Settings")]
    public class AllHeroesSettings : ScriptableSingleton<AllHeroesSettings>
    {
        /// <summary>
        /// How many levels a hero upgrade buys; BulkPurchaseModeModel sets it from the saved mode.
        /// </summary>
        public ModifiableBulkPurchaseParameter bulkPurchaseMode;

        public HeroSettings[] heroes;

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            // The damage multiplier levels start around the saved hero levels.
            foreach (HeroSettings hero in heroes)
            {
                hero.CurrentHeroDmgMultiplierLvl = HeroDmgConfigManager.Instance.GetCurrentLevelDmgMultiplierForLevel(hero.CurrentLevel);
                hero.NextHeroDmgMultiplierLvl = HeroDmgConfigManager.Instance.GetNextLevelDmgMultiplierForLevel(hero.CurrentLevel);
            }
        }
    }
}
