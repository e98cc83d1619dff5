/*
 * Presents the flower growing in a linked garden patch as a flower model, resolving it from the
 * patch's flower order on every access. The patch reference is cast once in Awake, so no member
 * can be used before Awake runs. After that, if the patch's flower order changes, every property
 * follows the new flower without rebinding.
 */
using UnityEngine;
using Product.Settings;
using static Zaltarex.GameState;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Animation;
using Spine.Unity;

namespace Product.Garden
{
	public class GardenFlowerModelAdapter : MonoBehaviour, IGardenFlowerModel
	{
		[ImplementsAllInterfaces(typeof(IGardenPatchModel))]
		[SerializeField] private UnityEngine.Object patchModel;
		private IGardenPatchModel gardenPatchModel;

		protected void Awake()
		{
			gardenPatchModel = patchModel as IGardenPatchModel;
		}
		/// <summary>
		/// Looked up again on each use, so reads and writes reach whichever flower the patch holds
		/// at that moment.
		/// </summary>
		public GardenFlowerModel Flower => GardenFlowersCollectionModel.GetFlower(gardenPatchModel.FlowerOrder);

		public int Order { get { return Flower.Order; } set { Flower.Order = value; } }
		public int RequiredGardenLevel { get { return Flower.RequiredGardenLevel; } set { Flower.RequiredGardenLevel = value; } }
		public int HarvestDurationInHours { get { return Flower.HarvestDurationInHours; } set { Flower.HarvestDurationInHours = value; } }
		public int MinPoints { get { return Flower.MinPoints; } set { Flower.MinPoints = value; } }
		public int MaxPoints { get { return Flower.MaxPoints; } set { Flower.MaxPoints = value; } }
		public int Bond { get { return Flower.Bond; } set { Flower.Bond = value; } }
		public RarityType Rarity { get { return Flower.Rarity; } set { Flower.Rarity = value; } }
		/// <summary>
		/// Computed here from Bond instead of forwarded; it is true for any positive bond.
		/// </summary>
		public bool DidFindBond { get { return Bond > 0; } }
		public float BonusValue { get { return Flower.BonusValue; } set { Flower.BonusValue = value; } }
		public string BonusType { get { return Flower.BonusType; } set { Flower.BonusType = value; } }
		public GardenFlowerState FlowerState { get { return Flower.FlowerState; } set { Flower.FlowerState = value; } }

		public string GetSkin(int index = 0)
		{
			return Flower.GetSkin(index);
		}

		public SkeletonDataAsset GetSkeletonData(int index = 0)
		{
			return Flower.GetSkeletonData(index);
		}

		public string GetAnimation(int index = 0)
		{
			return Flower.GetAnimation(index);
		}

		public string GetText(int index = 0)
		{
			return Flower.GetText(index);
		}

		public int GetTimeInSeconds(int index = 0)
		{
			return Flower.GetTimeInSeconds(index);
		}
	}
}
