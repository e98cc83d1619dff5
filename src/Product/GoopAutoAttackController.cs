/*
 * Runs a recurring goop auto attack with delayed callbacks on the GameController. On awake it
 * zeroes the charge rate and full-charge chance parameters and subscribes to garden skill upgrades
 * and prestige resets. The chain starts when the scene loads with the model active, or when the
 * matching garden skill reaches level 1. Each ActivateAttackCharge reschedules itself, records
 * NextAutoAttackTime and, outside prestige, dispatches a charge message whose full flag is rolled
 * from the chance. Returning without rescheduling ends the chain.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Auto Attack Controller")]
	public class GoopAutoAttackController : ZaltarexScriptableObject, IMessageHandler
	{
		[SerializeField] GoopAutoAttackModel goopAutoAttackModel;


		public override void OnGameAwake()
		{
			base.OnGameAwake();

			goopAutoAttackModel.GoopAttackChargeRate.SetValue(0);
			goopAutoAttackModel.GoopFullChargeChance.SetValue(0);

			GlobalMessagesHub.Instance.Subscribe<Garden.GardenSkillUpgradedMessage>(this);
			GlobalMessagesHub.Instance.Subscribe<RequestResetOnPrestigeMessage>(this);
		}

		public override void OnGameSceneLoaded()
		{
			base.OnGameSceneLoaded();

			if (goopAutoAttackModel.IsActive)
			{
				// The first charge comes one charge-rate interval after load, not at once, and
				// NextAutoAttackTime is set to that same moment.
				CoroutineUtils.DelaySeconds(GameController.Instance, ActivateAttackCharge, goopAutoAttackModel.GoopAttackChargeRate.GetValue());
				goopAutoAttackModel.NextAutoAttackTime = Time.time + goopAutoAttackModel.GoopAttackChargeRate.GetValue();
			}
		}

		public void OnMessage<T>(T message) where T : class
		{
			var type = message.GetType();

			if (type == typeof(Garden.GardenSkillUpgradedMessage))
			{
				var msg = message as Garden.GardenSkillUpgradedMessage;

				// Matching level 1 exactly means only the first upgrade starts the chain; later
				// levels would otherwise start a second, parallel chain.
				if (msg.skillModel.Order == goopAutoAttackModel.GoopAutoAttackSkillModel.Order
				    && goopAutoAttackModel.GoopAutoAttackSkillModel.CurrentLevel == 1)
				{
					//The auto attack was activated, start the recurring attack
					ActivateAttackCharge();
				}
			}
			else if (type == typeof(RequestResetOnPrestigeMessage))
			{
				ResetParameters();
			}
		}

		void ResetParameters()
		{
			goopAutoAttackModel.GoopAttackChargeRate.SetValue(0);
			goopAutoAttackModel.GoopFullChargeChance.SetValue(0);
		}

		void ActivateAttackCharge()
		{
			// Returning here without rescheduling is what stops the recurring attack once the
			// skill is no longer active.
			if (!goopAutoAttackModel.IsActive)
			{
				return;
			}

			if (ScriptableSingleton<Settings.PrestigeSettings>.Instance.IsDuringPrestige)
			{
				// During prestige it checks again every 20 seconds and dispatches nothing until
				// prestige ends.
				CoroutineUtils.DelaySeconds(GameController.Instance, ActivateAttackCharge, 20f);
				goopAutoAttackModel.NextAutoAttackTime = Time.time + goopAutoAttackModel.GoopAttackChargeRate.GetValue();
			}
			else
			{
				// The full-charge flag is rolled once per charge from the current chance
				// parameter.
				bool isFullCharge = RandomUtils.RandBool(goopAutoAttackModel.GoopFullChargeChance.GetValue());

				CoroutineUtils.DelaySeconds(GameController.Instance, ActivateAttackCharge, goopAutoAttackModel.GoopAttackChargeRate.GetValue());
				goopAutoAttackModel.NextAutoAttackTime = Time.time + goopAutoAttackModel.GoopAttackChargeRate.GetValue();

				GlobalMessagesHub.Instance.Dispatch(new GoopAutoAttackChargeMessage(isFullCharge));
			}
		}
	}
}
