/*
 * Three ShouldDrawBase variants decide visibility by comparing a live boolean state against a
 * serialized expected value: whether the menu is minimized, whether a power-up with a duration is
 * ticking, and whether the current stage is maxed. Each ignores the message argument.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Gameplay;
using Product.Settings;

namespace Product.UI
{
	public class DrawIfMenuMinimized : ShouldDrawBase
	{
		[SerializeField]
		private MenuStatusModelComponent menuStatusModel;

		[SerializeField]
		private bool drawIfMinimized = true;

		public override bool ShouldDraw(object message = null)
		{
			// With drawIfMinimized true it draws while minimized; with it false it draws while
			// expanded.
			return menuStatusModel.IsMinimized == drawIfMinimized;
		}
	}

	public class DrawIfPowerUpTicking : ShouldDrawBase
	{

        [SerializeField]
        private bool drawWhenTicking;

        [ImplementsAllInterfaces(typeof(IPowerUpRewardModel))]
        [SerializeField]
        private Object powerUpModel;

        public override bool ShouldDraw(object message = null){
            // The model's power-up type string is the key for looking up that power-up's settings
            // in the AllPowerUpsSettings singleton.
            string powerUp = ( powerUpModel as IPowerUpRewardModel).GetPowerUpType();
            PowerUpSettings powerUpWithDurationSettings
                = ScriptableSingleton<AllPowerUpsSettings>.Instance
                                      .GetPowerUp(powerUp);

            return (powerUpWithDurationSettings as PowerUpWithDurationSettings).IsTicking == drawWhenTicking;
        }
	}

	public class DrawIfStageMaxed : ShouldDrawBase
	{

		[SerializeField]
		private bool drawIfStageMaxed;

		public override bool ShouldDraw(object message = null)
		{
			return ScriptableSingleton<WorldsManager>.Instance.IsStageMaxed == drawIfStageMaxed;
		}
	}
}
