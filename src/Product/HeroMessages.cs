/*
 * Defines five hero message classes, each carrying only a hero order, and for each one a
 * ScriptableObject generator asset whose New builds the message from an order set in the
 * inspector. All of them expose the order through a settable HeroOrder for IBlobHeroMessage. In
 * the shown code, AllHeroesController dispatches the damage multiplier message, and the request
 * messages' success responses create the upgraded and skill purchased messages.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product
{
	#region Blob Hero Cost Changed Message

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Blob Hero Cost Changed", fileName = "BlobHeroCostChangedMessage")]
	public class BlobHeroCostChangedMessageGenerator : MessageGeneratorPredicateBase<BlobHeroCostChangedMessage>
	{
		/// <summary>
		/// The order is fixed per generator asset, so one asset always targets the same hero.
		/// </summary>
		[SerializeField] int heroOrder;

		/// <summary>
		/// Every call returns a new instance, so a receiver changing HeroOrder on one message does
		/// not affect later ones.
		/// </summary>
		public override object New()
		{
			return new BlobHeroCostChangedMessage(heroOrder);
		}
	}

	public class BlobHeroCostChangedMessage : IBlobHeroMessage
	{
		/// <summary>
		/// The order is the only payload; because HeroOrder has a setter, a message can be
		/// retargeted after it is created.
		/// </summary>
		int heroOrder;

		public BlobHeroCostChangedMessage(int heroOrder)
		{
			this.heroOrder = heroOrder;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}
	}

	#endregion

	#region BlobHeroDamageMultiplierLevelReachedMessage

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Blob Hero Damage Multiplier Level Reached", fileName = "BlobHeroDamageMultiplierLevelReachedMessage")]
	public class BlobHeroDamageMultiplierLevelReachedMessageGenerator : MessageGeneratorPredicateBase<BlobHeroDamageMultiplierLevelReachedMessage>
	{
		[SerializeField] int heroOrder;

		public override object New()
		{
			// Generators repeat this same pattern for every message type in this file: one
			// serialized order, one new message per call.
			return new BlobHeroDamageMultiplierLevelReachedMessage(heroOrder);
		}
	}

	/// <summary>
	/// AllHeroesController dispatches this only after it has written the hero's new multiplier and
	/// threshold levels to the hero settings.
	/// </summary>
	public class BlobHeroDamageMultiplierLevelReachedMessage : IBlobHeroMessage
	{
		int heroOrder;

		public BlobHeroDamageMultiplierLevelReachedMessage(int heroOrder)
		{
			this.heroOrder = heroOrder;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}
	}

	#endregion

	#region BlobHeroSkillPurchasedMessage

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Blob Hero Skill Purchased", fileName = "BlobHeroSkillPurchasedMessage")]
	public class BlobHeroSkillPurchasedMessageGenerator : MessageGeneratorPredicateBase<BlobHeroSkillPurchasedMessage>
	{
		[SerializeField] int heroOrder;

		public override object New()
		{
			return new BlobHeroSkillPurchasedMessage(heroOrder);
		}
	}

	/// <summary>
	/// Created as the success response of RequestPurchaseHeroSkillMessage, so it is sent only after
	/// the skill was paid for, unlocked and the state saved.
	/// </summary>
	public class BlobHeroSkillPurchasedMessage : IBlobHeroMessage
	{
		int heroOrder;

		public BlobHeroSkillPurchasedMessage(int heroOrder)
		{
			this.heroOrder = heroOrder;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}
	}

	#endregion

	#region HeroUpgradedMessage

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Blob Hero Upgraded", fileName = "BlobHeroUpgradedMessage")]
	public class BlobHeroUpgradedMessageGenerator : MessageGeneratorPredicateBase<BlobHeroUpgradedMessage>
	{
		[SerializeField] int heroOrder;

		public override object New()
		{
			return new BlobHeroUpgradedMessage(heroOrder);
		}
	}

	/// <summary>
	/// Created as the success response of RequestUpgradeHeroMessage, so it is sent only after the
	/// cost was spent, the levels added and the state saved.
	/// </summary>
	public class BlobHeroUpgradedMessage : IBlobHeroMessage
	{
		int heroOrder;

		public BlobHeroUpgradedMessage(int heroOrder)
		{
			this.heroOrder = heroOrder;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}
	}

	#endregion

	#region HeroUpgradeValueChangedMessage

	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Blob Hero Upgrade Value Changed", fileName = "BlobHeroUpgradeValueChangedMessage")]
	public class BlobHeroUpgradeValueChangedMessageGenerator : MessageGeneratorPredicateBase<BlobHeroUpgradeValueChangedMessage>
	{
		[SerializeField] int heroOrder;

		public override object New()
		{
			return new BlobHeroUpgradeValueChangedMessage(heroOrder);
		}
	}

	/// <summary>
	/// Like the other messages here, it carries only the hero order.
	/// </summary>
	public class BlobHeroUpgradeValueChangedMessage : IBlobHeroMessage
	{
		int heroOrder;

		public BlobHeroUpgradeValueChangedMessage(int heroOrder)
		{
			this.heroOrder = heroOrder;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}
	}

	#endregion

}
