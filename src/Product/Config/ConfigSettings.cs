/*
 * Lists, as enums, the attribute names of config tables for equipment, damage, equipment bonuses,
 * artifacts, heroes, pet shards, achievements, chests, offer tiers, skills, skill costs and
 * spells. Each enum names the fields that one row of its table carries. Most skill enums share
 * Cost and Tier as their first two members and then add their own effect fields. Members take
 * default int values from declaration order, so reordering them changes those values for any code
 * that stores or compares them as numbers.
 */
using UnityEngine;
using Zaltarex;
using Product;

namespace Product.Config
{
    public enum EquipmentConfigAttribute
    {
        ItemOrder,
        ItemSlot,
        Rarity,
        BonusType,
    }

    public enum DmgConfigAttribute
    {
        Level,
        Multiplier,
    }

    public enum EquipmentBonusConfigAttribute
    {
        Slot,
        BonusType,
        /// <summary>
        /// Base and increment pairs are given per rarity: common, rare, legendary and event.
        /// </summary>
        CommonBase,
        CommonIncrement,
        RareBase,
        RareIncrement,
        LegendaryBase,
        LegendaryIncrement,
        EventBase,
        EventIncrement,
    }

    public enum ArtifactConfigAttribute
    {
        Order,
        MaxLevel,
        BonusType,
        EffectPerLevel,
        ArtifactDamage,
        CostCoef,
        CostExpo,
    }

    public enum HeroesConfigAttribute
    {
        HeroOrder,
        AttackType,
        InitialCost,
        AttackInterval,
    }

    public enum PetShardConfigAttribute
    {
        Order,
        BaseDamage,
        /// <summary>
        /// Damage increments are split into three level bands: 1 to 40, 41 to 80, and 81 onward.
        /// </summary>
        DamageIncrement1to40,
        DamageIncrement41to80,
        DamageIncrement81,
        BonusType,
        BaseBonus,
        BonusIncrement,
    }

    public enum AchievementConfigAttribute
    {
        Achievement,
        Tier,
        /// <summary>
        /// The amount is held as a separate mantissa and exponent pair rather than as one number.
        /// </summary>
        Mantissa,
        Exponent,
        Reward,
    }

    public enum ChestsConfigAttribute
    {
		ChestType,
		ChestOrder,
        Price,
        Stage,
		LegendaryEquipment,
        RareEquipment,
		CommonEquipment,
		SkillPoints,
		Level1Shards,
		Level5Shards,
		BlobHeroWeapons,
        PowerUps,
		PrestigePoints,
		GoopPoints,
    }

    public enum OfferTiersConfigAttribute
    {
        CountryCode,
        Tier,
    }

    public enum GardenSkillConfigAttribute
    {
        Cost,
        Tier,
    }

    public enum GoopAutoAttackSkillConfigAttribute
    {
        Cost,
        Tier,
        GoopAttackChargeRate,
        AutoFillGoopChargeChance,
    }

    public enum IncreaseRareMonstersChanceSkillConfigAttribute
    {
        Cost,
        Tier,
        RefillManaMonsterChance,
        SkipStagesMonsterChance,
    }

    public enum IncreaseStageAfterPrestigeSkillConfigAttribute
    {
        Cost,
        Tier, 
        HigherPrestigeStage,
    }

    public enum OfflineProgressionSkillConfigAttribute
    {
        Cost,
        Tier,
        OfflineDamage,
        OfflineGold,
        OfflineMaxStage,
    }

    public enum ReduceMonstersPerStageSkillConfigAttribute
    {
        Cost,
        Tier,
        MonstersLessPerStage,
        MonsterHpModifier,
    }

    public enum ReduceClanChallengePercentOnKillSkillConfigAttribute
    {
        Cost,
        Tier,
        ClanChallengePercentBeforeKill,
    }

    public enum CriticalDamageVsCriticalChanceSkillConfigAttribute
    {
        Cost,
        Tier,
        CriticalDamage,
        CriticalChance,
    }

    public enum SkillsCostConfigAttribute
    {
        /// <summary>
        /// One cost column per tier, four tiers in all.
        /// </summary>
        CostTier1,
        CostTier2,
        CostTier3,
        CostTier4,
    }

    public enum SpellsConfigAttribute
    {
        Spell,
        Duration,
        Cooldown
    }

    public enum SpellsUpgradesConfigAttribute
    {
        /// <summary>
        /// Each upgrade row carries a level and a skill alongside its mana cost, value and upgrade
        /// cost.
        /// </summary>
        Level,
        Skill,
        ManaCost,
        Value,
        UpgradeCost
    }
}
