/*
 * Defines the two hero request messages, plus component generators that build them from the order
 * of a serialized hero model. Each request's GenerateSuccessResponseMessage returns the matching
 * hero message with the same order. AllHeroesController dispatches that response only when the
 * request succeeds.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product
{
	#region Request Purchase Hero Skill

	public class RequestPurchaseHeroSkillMessageGenerator : MessageGeneratorPredicateComponent<RequestPurchaseHeroSkillMessage>
	{
		[SerializeField, ImplementsAllInterfaces(typeof(Gameplay.IBlobHeroModel))] Object heroModel;

		public override object New()
		{
			// The order is read when New is called, so it reflects the hero model at that moment;
			// the object must implement IBlobHeroModel or the cast gives null.
			return new RequestPurchaseHeroSkillMessage((heroModel as Gameplay.IBlobHeroModel).Order);
		}
	}

	public class RequestPurchaseHeroSkillMessage : IBlobHeroMessage, IRequestMessage
	{
		int heroOrder;

		public RequestPurchaseHeroSkillMessage(int order)
		{
			heroOrder = order;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}

		/// <summary>
		/// Not sent for a failed purchase; the handler calls this only after the skill is bought
		/// and saved.
		/// </summary>
		public object GenerateSuccessResponseMessage()
		{
			return new BlobHeroSkillPurchasedMessage(heroOrder);
		}
	}

	#endregion

	#region Request Upgrade Hero

	public class RequestUpgradeHeroMessageGenerator : MessageGeneratorPredicateComponent<RequestUpgradeHeroMessage>
	{
		[SerializeField, ImplementsAllInterfaces(typeof(Gameplay.IBlobHeroModel))] Object heroModel;

		public override object New()
		{
			return new RequestUpgradeHeroMessage((heroModel as Gameplay.IBlobHeroModel).Order);
		}
	}

	public class RequestUpgradeHeroMessage : IBlobHeroMessage, IRequestMessage
	{
		int heroOrder;


		public RequestUpgradeHeroMessage(int order)
		{
			heroOrder = order;
		}

		public int HeroOrder
		{
			get => heroOrder;
			set => heroOrder = value;
		}

		/// <summary>
		/// Uses the request's current order, so changing HeroOrder before handling also changes the
		/// hero named in the response.
		/// </summary>
		public object GenerateSuccessResponseMessage()
		{
			return new BlobHeroUpgradedMessage(heroOrder);
		}
	}


	#endregion
}
