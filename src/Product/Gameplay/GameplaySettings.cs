/*
 * Contracts for blob heroes and their skills, plus handler delegates for skill activation and
 * deactivation, stage changes and world transitions. A hero exposes its skills both as an array
 * and by index, along with its hero type. Each skill carries a cost multiplier and an upgrade cost
 * formula, and is tied to a hero order through UpdateSkillHeroLevel.
 */
using Product.Config;
using Product.Events;
using UnityEngine;
using Zaltarex;
using Zaltarex.Animation;
using static Zaltarex.GameState;
using Zaltarex.UI;

namespace Product.Gameplay
{
    public interface IBlobHeroModel : IModel, Upgrades.IBulkUpgradableModel, ITextModel, ISpriteModel, ISkeletonDataModel, ISkeletonSkinModel, ISkeletonAnimationModel, IProgressModel
    {
        int Order { get; }
        IBlobHeroSkillModel[] Skills { get; }
        IBlobHeroSkillModel GetSkill(int index);
        IBlobHeroTypeModel GetHeroType();
    }

    public interface IBlobHeroSkillModel : IModel, IBonusModel, IPurchasableModel, ITextModel, ISpriteModel
    {
        string NameId { get; }
        int SkillIndex { get; }
        float SkillCostMultiplier { get; }
        Parameters.HeroUpgradeCostFormula UpgradeCostFormula { get; }

        void UpdateSkillHeroLevel(int heroOrder);
    }

    public delegate void OnSkillDeactivatedHandler(Spell skill, bool now);

    public delegate void OnSkillHandler(Spell skill);

    public delegate void OnStageChangedHandler(int stageIndex);

    /// <summary>
    /// The handler receives a callback that the subscriber is expected to invoke once the stage is
    /// hidden.
    /// </summary>
    public delegate void OnWorldTransitionRequestHandler(System.Action onStageHiddenHandler);
}

namespace Product.Gameplay.Pickups
{
    public enum PickupType
    {
        Coins,
        Gems,
        SkillPoint
    }
}
