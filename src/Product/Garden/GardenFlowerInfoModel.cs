/*
 * Forwards every flower property and display query to one wrapped flower model, so a single asset
 * can stand for whichever flower is currently selected. SetFlower swaps the wrapped model by
 * flower order through the collection model. Every getter and setter afterwards reads or writes
 * that flower asset directly, so writes land on the shared flower rather than on state kept here.
 * The interface-typed field is not filled by Unity serialization, so SetFlower must run before any
 * other member is used.
 */
using UnityEngine;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Locale;
using static Zaltarex.GameState;
using Zaltarex.Animation;
using Spine.Unity;
using Product.Settings;

namespace Product.Garden
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Garden Flower Info Model", fileName = "GardenFlowerInfoModel")]
    public class GardenFlowerInfoModel : ScriptableObject, IGardenFlowerModel
    {
        [SerializeField] private IGardenFlowerModel flowerModel;

        public int Order
        {
            get { return flowerModel.Order; }
            set { flowerModel.Order = value; }
        }

        public int RequiredGardenLevel
        {
            get { return flowerModel.RequiredGardenLevel; }
            set { flowerModel.RequiredGardenLevel = value; }
        }

        public int HarvestDurationInHours
        {
            get { return flowerModel.HarvestDurationInHours; }
            set { flowerModel.HarvestDurationInHours = value; }
        }

        public int MinPoints
        {
            get { return flowerModel.MinPoints; }
            set { flowerModel.MinPoints = value; }
        }

        public int MaxPoints
        {
            get { return flowerModel.MaxPoints; }
            set { flowerModel.MaxPoints = value; }
        }

        public int Bond
        {
            get { return flowerModel.Bond; }
            set { flowerModel.Bond = value; }
        }

        public float BonusValue
        {
            get { return flowerModel.BonusValue; }
            set { flowerModel.BonusValue = value; }
        }

        public string BonusType
        {
            get { return flowerModel.BonusType; }
            set { flowerModel.BonusType = value; }
        }

        public bool DidFindBond { get { return flowerModel.DidFindBond; } }
        public RarityType Rarity { get { return flowerModel.Rarity; } set { flowerModel.Rarity = value; } }

        public GardenFlowerState FlowerState
        {
            get { return flowerModel.FlowerState; }
            set { flowerModel.FlowerState = value; }
        }

        /// <summary>
        /// Replaces the wrapped model with the flower registered under this order. All properties
        /// above follow whatever flower this last pointed at.
        /// </summary>
        public void SetFlower(int flowerOrder)
        {
            flowerModel = GardenFlowersCollectionModel.GetFlower(flowerOrder);
        }

        /// <summary>
        /// The index picks among the wrapped flower's animations and is passed through unchanged.
        /// </summary>
        public string GetAnimation(int index = 0)
        {
            return flowerModel.GetAnimation(index);
        }

        public SkeletonDataAsset GetSkeletonData(int index = 0)
        {
            return flowerModel.GetSkeletonData(index);
        }

        public int GetTimeInSeconds(int index = 0)
        {
            return flowerModel.GetTimeInSeconds(index);
        }

        public string GetSkin(int index = 0)
        {
            return flowerModel.GetSkin(index);
        }

        public string GetText(int index = 0)
        {
            return flowerModel.GetText(index);
        }
    }
}
