/*
 * Debug button that jumps the player to stage 120 and marks eleven early tutorials as already
 * shown. It then broadcasts a stage change so that listeners react to the new stage.
 */
using Product.Garden;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Parameters;
using Product.UI.Popups;

namespace Product.UI
{
    public class CheatGardenBoss : NormalButton
    {
        [SerializeField, Inject(InjectionType.Assets)] GoopGardenModel goopGardenModel;

        public override void OnClick()
        {
            // Assigned straight onto the shared game state. Nothing is notified of it until the
            // message dispatched at the end.
            GameState.Instance.Stage = 120;
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.ClickCoinsMultiplierTimer);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.ClickWorldTab);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.OpenClansPopup);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.TapToKillMonster);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.ClickOnCoin);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.CollectCoinsToUpgrade);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.ClickMasterTab);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.UpgradeMaster);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.CollectCoinsToRecruit);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.ClickHeroesTab);
            MVCTutorialManager.Instance.SetTutorialAsShown(Tutorial.UnlockFirstBlob);

            // Sent only after the stage and every tutorial flag are set, so handlers see both
            // changes together.
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);
        }
    }
}
