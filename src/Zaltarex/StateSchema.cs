/*
 * Declares the enums stored in game state. The serializers cast EquipmentType and RewardType to
 * and from unsigned integers, so the numbers, not the names, are what gets written.
 */
namespace Zaltarex
{
  #region  Enums

  /// <summary>
  /// Flags: each member is its own bit, so values combine, for example YellowMistake | BlueAbandon
  /// = 0x9.
  /// </summary>
  [System.Flags]
  public enum Genes : uint
  {
    YellowMistake = 0x1,
    BlueMistake = 0x2,
    YellowAbandon = 0x4,
    BlueAbandon = 0x8,
  }

  public partial class GameState
  {
    public enum Premium
    {
      Free = 0,
      Premium = 1,
      Plus = 2,
    }

    public enum Money
    {
      Normal = 0,
      Gold = 1,
    }

    public enum EquipmentType
    {
      Sword = 0,
      Armor = 1,
      Horse = 2,
      Potion = 3,
      Relic = 4,
    }

    public enum GardenFlowerState
    {
      ToBePlanted = 0,
      Growing = 1,
      Harvested = 2,
      Withered = 3,
      ToBeBlossomed = 4,
      Blossomed = 5,
    }

    public enum GardenType
    {
      IvySmall = 0,
      Cactus = 1,
      SnowTree = 2,
      Cupcake = 3,
      Twig = 4,
      Banana = 5,
      Autumn = 6,
      Pumpkin = 7,
      Cherry = 8,
      Pyramid = 9,
      Rose = 10,
      Carnivore = 11,
      Vertical = 12,
      IvyLarge = 13,
      Gates = 14,
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 of a new PromisedReward or ShopOffer Type
    /// matches no named member.
    /// </summary>
    public enum RewardType
    {
      Gold = 1,
      Equipment = 2,
      Flower = 3,
      Soul = 4,
    }
  }

  #endregion
}
