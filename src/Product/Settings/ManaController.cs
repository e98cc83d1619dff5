/*
 * Refills or resets mana in the shared mana model in response to hub messages. OnGameAwake fetches
 * the model and subscribes to both message types, and OnMessage sends each one to its handler by
 * its runtime type.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Settings;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product.Settings
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Mana Controller")]
	public class ManaController : ZaltarexScriptableObject, IMessageHandler
	{
		[SerializeField] private float refillManaFromMonsterDelay;
			
		private ManaModel manaModel;
		
		public override void OnGameAwake()
		{
			base.OnGameAwake();
			
			manaModel = ServiceLocator.Get<ManaModel>();

			GlobalMessagesHub.Instance.Subscribe<RefillManaMonsterDiedMessage>(this);
			GlobalMessagesHub.Instance.Subscribe<RequestResetOnPrestigeMessage>(this);
		}
		
		public void OnMessage<T>(T message) where T : class
		{
			var type = message.GetType();
			if (type == typeof(RefillManaMonsterDiedMessage))
			{
				// The refill runs after refillManaFromMonsterDelay seconds, with
				// GameController.Instance hosting the delay.
				CoroutineUtils.DelaySeconds(GameController.Instance, OnRefillManaMonsterDied, refillManaFromMonsterDelay);
			}
			else if (type == typeof(RequestResetOnPrestigeMessage))
			{
				ResetMana();
			}
		}
		
		private void OnRefillManaMonsterDied()
		{
			manaModel.Mana += manaModel.RefillManaMonsterManaFactor.GetValue() * manaModel.ManaCap;
			// For example, a cap of 10, a factor of 0.5 and mana of 8 give 13, which an overflow
			// cap of 12 clamps to 12.
			manaModel.Mana = Mathf.Min(manaModel.Mana, manaModel.OverflowManaCap);
		}
		
		private void ResetMana()
		{
			manaModel.ManaRegenerationRate.SetValue(manaModel.BaseManaRegenerationRate);
			manaModel.OverflowManaDrainRate.SetValue(manaModel.BaseOverflowManaDrainRate);
			// Rates go back to their base values and the cap to 10, but Mana itself is left as it
			// is.
			manaModel.ManaCap = 10;
		}
        
	}
}
