/*
 * Holds shared game-state contracts: sign rules for bonus values, clan challenge monster kinds,
 * bonus and skill-subtree models, and handler delegates for offline time, preparing for offline
 * time and scientific-notation changes. It also declares a stage model and a blob hero type model
 * in the Product.Gameplay namespace.
 */
using Zaltarex;
using Product;
using System;
using UnityEngine;
using Zaltarex.UI;
using Product.Settings;

namespace Product
{
    public enum BonusValueType
    {
        PositiveOrNegative,
        AlwaysPositive,
        AlwaysNegative
    }

    public enum ClanChallengeMonsterType
    {
        Big,
        Medium,
        Small,
        Time,
        Bomb
    }

    /// <summary>
    /// Carries the same Bonus and BonusValue as IBonusModel but adds OnBonusValueUpdated, so
    /// listeners can refresh when the value changes.
    /// </summary>
    public interface IBonus
    {
        event Action OnBonusValueUpdated;
        string Bonus { get; }
        float BonusValue { get; }
    }

    public interface IBonusModel : ITextModel, ISpriteModel, IModel
    {
        string Bonus { get; }
        float BonusValue { get; }
    }

    public interface ISubtreeSkillModel : Upgrades.IUpgradableModel, ITextModel, ISpriteModel, IHasLevelModel
    {
        int Order { get; }
        bool IsLocked { get; }
        /// <summary>
        /// Requirement state comes as HasXRequirement and HasRequiredX pairs for max stage and
        /// skill points, plus HasSkillsRequirement and an overall MatchRequirements flag.
        /// </summary>
        bool HasRequiredMaxStage { get; }
        bool HasRequiredSkillPoints { get; }
        bool HasMaxStageRequirement { get; }
        bool HasSkillPointsRequirement { get; }
        bool HasSkillsRequirement { get; }
        bool IsAtMaxLevel { get; }

        int Cost { get; }
        bool MatchRequirements { get; }

        SkillModel SkillModel { get; }
        /// <summary>
        /// SubtreeModel is the only settable member here, so the subtree link can be assigned after
        /// the skill object exists.
        /// </summary>
        SkillsSubtreeModel SubtreeModel { get; set; }

        void UpdateCost();
    }

    /// <summary>
    /// Handlers receive the offline duration, the current online time, and whether an offline limit
    /// was exceeded, all as supplied by the raiser.
    /// </summary>
    public delegate void OnOfflineTimeHandler(double timeOffline, double nowOnlineTime, bool hasExceededOfflineLimit);

    public delegate void OnPrepareForOfflineTimeHandler(bool isFirst);

    public delegate void OnScientificNotationChangedHandler(bool useScientificNotation);
}

namespace Product.Gameplay
{
    public interface IStageModel : IModel
    {
        int Stage { get; }
    }

    public interface IBlobHeroTypeModel : IModel, ISpriteModel, ITextModel
    {
        HeroType HeroType { get; }
    }
}
