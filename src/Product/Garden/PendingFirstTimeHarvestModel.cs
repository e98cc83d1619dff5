/*
 * Queues flowers claimed from patches so first-time harvest results can be shown one at a time, in
 * claim order. The head entry drives everything. Order, reward and patch number come from the
 * queued entry itself, while the other flower properties and display queries are forwarded to the
 * flower registered under its order. Callers enqueue on a claim, read the head, then call Dequeue
 * to move on. IsEmpty should be checked first, because reading the head of an empty queue throws.
 */
using System.Collections.Generic;
using UnityEngine;
using static Zaltarex.GameState;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Animation;
using Spine.Unity;
using Product.Settings;

namespace Product.Garden
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Pending First Time Harvest Model", fileName = "PendingFirstTimeHarvestModel")]
	public class PendingFirstTimeHarvestModel : ScriptableObject, IGardenFlowerModel
	{
		private Queue<ClaimedFlower> claimedFlowersQueue = new Queue<ClaimedFlower>();

		/// <summary>
		/// The order belongs to the queued claim and cannot be reassigned through this model, so
		/// the setter always throws.
		/// </summary>
		public int Order { get { return CurrentFlower.flowerOrder; } set { throw new System.InvalidOperationException(); } }
		public IGardenFlowerModel FlowerModel { get { return GardenFlowersCollectionModel.GetFlower(CurrentFlower.flowerOrder); } }
		/// <summary>
		/// Queue.Peek throws InvalidOperationException on an empty queue, so every member that goes
		/// through the current flower needs a non-empty queue.
		/// </summary>
		public ClaimedFlower CurrentFlower { get { return claimedFlowersQueue.Peek(); } }
		public bool IsEmpty => claimedFlowersQueue.Count == 0;
		public int RequiredGardenLevel { get { return FlowerModel.RequiredGardenLevel; } set { FlowerModel.RequiredGardenLevel = value; } }
		public int HarvestDurationInHours { get { return FlowerModel.HarvestDurationInHours; } set { FlowerModel.HarvestDurationInHours = value; } }
		public int MinPoints { get { return FlowerModel.MinPoints; } set { FlowerModel.MinPoints = value; } }
		public int MaxPoints { get { return FlowerModel.MaxPoints; } set { FlowerModel.MaxPoints = value; } }
		public int Bond { get { return FlowerModel.Bond; } set { FlowerModel.Bond = value; } }
		public int Reward => CurrentFlower.reward;
		public RarityType Rarity { get { return FlowerModel.Rarity; } set { FlowerModel.Rarity = value; } }
		public bool DidFindBond { get { return FlowerModel.DidFindBond; } }
		public GardenFlowerState FlowerState { get { return FlowerModel.FlowerState; } set { FlowerModel.FlowerState = value; } }
		public float BonusValue { get { return FlowerModel.BonusValue; } set { FlowerModel.BonusValue = value; } }
		public string BonusType { get { return FlowerModel.BonusType; } set { FlowerModel.BonusType = value; } }
		public int PatchNumber => CurrentFlower.patchNumber;

		public void Enqueue(int flowerOrder, int reward, int patchNumber)
		{
			claimedFlowersQueue.Enqueue(new ClaimedFlower(flowerOrder, reward, patchNumber));
		}

		public void Dequeue()
		{
			// Drops the head and exposes the next claim. Like Peek, Dequeue throws on an empty
			// queue.
			claimedFlowersQueue.Dequeue();
		}

		public int GetTimeInSeconds(int index = 0)
		{
			return FlowerModel.GetTimeInSeconds(index);
		}

		public string GetSkin(int index = 0)
		{
			return FlowerModel.GetSkin(index);
		}

		public SkeletonDataAsset GetSkeletonData(int index = 0)
		{
			return FlowerModel.GetSkeletonData(index);
		}

		public string GetAnimation(int index = 0)
		{
			return FlowerModel.GetAnimation(index);
		}

		public string GetText(int index = 0)
		{
			switch (index)
			{
				// Index 100 returns the queued reward, and every other index falls through to the
				// flower's own texts.
				case 100:
					return CurrentFlower.reward.ToString();
			}

			return FlowerModel.GetText(index);
		}

		/// <summary>
		/// A value type holding one claim, copied into and out of the queue.
		/// </summary>
		public struct ClaimedFlower
		{
			public int flowerOrder;
			public int reward;
			public int patchNumber;

			public ClaimedFlower(int flowerOrder, int reward, int patchNumber)
			{
				this.flowerOrder = flowerOrder;
				this.reward = reward;
				this.patchNumber = patchNumber;
			}
		}
	}
}
