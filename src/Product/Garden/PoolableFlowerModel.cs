/*
 * Lets a pooled UI object show any flower model handed to it on activation, forwarding every
 * flower property and query to that object. Awake caches the UIController, and Activate binds the
 * flower and refreshes the controller. ReturnSelf only deactivates the game object, so the last
 * flower stays bound until the next activation.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Animation;
using Zaltarex.UI;
using Zaltarex.UI.Messages;
using Product.UI;
using static Zaltarex.GameState;
using Zaltarex.Utils;
using Spine.Unity;
using Product.Settings;

namespace Product.Garden
{
	[RequireComponent(typeof(UIController))]
	public class PoolableFlowerModel : MonoBehaviour, IGardenFlowerModel, IPoolable
	{
		/// <summary>
		/// Stored as a plain Object and cast on each access, so an object that does not implement
		/// the flower interface makes Flower null.
		/// </summary>
		[ReadOnly] [SerializeField] private UnityEngine.Object flower;
		private bool activated;
		private UIController controller;

		public IGardenFlowerModel Flower => flower as IGardenFlowerModel;

		protected void Awake()
		{
			activated = false;
			controller = GetComponent<UIController>();
		}

		/// <summary>
		/// Uses only the first parameter as the flower and returns how many were consumed, here 1,
		/// so a caller can read further parameters from that position.
		/// </summary>
		public int Activate(params object[] activateParams)
		{
			var index = 0;

			flower = activateParams[index++] as UnityEngine.Object;

			// The one-time initialization message is sent only on this instance's first
			// activation, while the refresh below runs on every activation.
			if (!activated)
			{
				activated = true;
				controller.OnMessage(UIOneTimeInitializationMessage.instance);
			}

			controller.Refresh(null);

			return index;
		}

		public void ReturnSelf()
		{
			gameObject.SetActive(false);
		}

		public int GetTimeInSeconds(int index = 0)
		{
			return Flower.GetTimeInSeconds(index);
		}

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

		public int Order { get { return Flower.Order; } set { Flower.Order = value; } }
		public int RequiredGardenLevel { get { return Flower.RequiredGardenLevel; } set { Flower.RequiredGardenLevel = value; } }
		public int HarvestDurationInHours { get { return Flower.HarvestDurationInHours; } set { Flower.HarvestDurationInHours = value; } }
		public int MinPoints { get { return Flower.MinPoints; } set { Flower.MinPoints = value; } }
		public int MaxPoints { get { return Flower.MaxPoints; } set { Flower.MaxPoints = value; } }
		public int Bond { get { return Flower.Bond; } set { Flower.Bond = value; } }
		public bool DidFindBond => Flower.DidFindBond;
		public RarityType Rarity { get { return Flower.Rarity; } set { Flower.Rarity = value; } }
		public GardenFlowerState FlowerState { get { return Flower.FlowerState; } set { Flower.FlowerState = value; } }
		public float BonusValue { get { return Flower.BonusValue; } set { Flower.BonusValue = value; } }
		public string BonusType { get { return Flower.BonusType; } set { Flower.BonusType = value; } }
	}
}
