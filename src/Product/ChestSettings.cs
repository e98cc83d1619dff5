/*
 * Defines reward contracts. Each one extends IRewardModel, which reports a RewardType, and adds a
 * getter for its own payload: coins, gems, equipment rarity and amount, pet shard level and
 * amount, or a chest type.
 */
using UnityEngine;
using Zaltarex;
using static Zaltarex.GameState;
using Product;
using Product.Settings;

namespace Product
{
    public interface IRewardModel : IModel
    {
        RewardType GetRewardType();
    }

    public interface ICoinsRewardModel : IRewardModel
    {
        BigInt GetCoins();
    }

	public interface IGemsRewardModel : IRewardModel
    {
        int GetGems();
    }

    public interface IEquipmentRewardModel : IRewardModel
    {
        RarityType GetRarity();
        int GetAmount();
    }

    public interface IPetShardRewardModel : IRewardModel
    {
        int GetLevel();
        int GetAmount();
    }

    public interface IChestRewardModel : IRewardModel
    {
        /// <summary>
        /// The chest kind is given as a GachaSkin value rather than a separate chest enum.
        /// </summary>
        GachaSkin GetChestType();
    }
}
