/*
 * Contracts for goops, which are bonus models with an order and a level, and for goop point
 * rewards. Bonus and damage calculations come in two forms: one that uses the current level and
 * one that takes an explicit level.
 */
using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.UI;
using UnityEngine;
using static Zaltarex.GameState;
using Product;

namespace Product
{
    public interface IGoopModel : IBonusModel, ITextModel, ISpriteModel, ISkeletonSkinModel, IModel
    {
        int Order { get; }
        int Level { get; }

        float CalculateActiveBonusValue();
        float CalculateActiveBonusValue(int level);

        float CalculateDamagePercent();
        float CalculateActiveDamagePercent(int level);
    }

    public interface IGoopPointsRewardModel : IRewardModel
    {
        int GetGoopPoints();
    }
}
