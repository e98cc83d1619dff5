/*
 * Further reward contracts built on IRewardModel: compound rewards that bundle several rewards,
 * specific equipment with a level and settings, power-ups by type name and amount, prestige
 * points, and skill points. IRewardTypeModel pairs a reward type with its text and sprite and
 * returns a reward model.
 */
using UnityEngine;
using Zaltarex;
using static Zaltarex.GameState;
using Zaltarex.UI;
using Product;
using Product.Settings;

namespace Product
{
    public interface ICompoundRewardsModel : IRewardModel
    {
        IRewardModel[] GetRewards();
    }

    public interface ISpecificEquipmentRewardModel : IEquipmentRewardModel
    {
        int GetEquipmentLevel();
        EquipmentSettings GetEquipmentSettings();
    }

    public interface IPowerUpRewardModel : IRewardModel
    {
        string GetPowerUpType();
        int GetAmount();
    }

    public interface IPrestigePointsRewardModel : IRewardModel
    {
        /// <summary>
        /// Prestige points are given as a float multiplier, not as a count.
        /// </summary>
        float GetMultiplier();
    }

    public interface ISkillPointsRewardModel : IRewardModel
    {
        int GetSkillPoints();
    }

    public interface IRewardTypeModel : ITextModel, ISpriteModel, IModel
    {
        IRewardModel GetRewardModel();
        RewardType GetRewardType();
    }
}
