/*
 * Reports whether to draw by matching the offline reward's tournament max stage limit against a
 * serialized flag.
 */
namespace Product.UI {
    using Zaltarex.UI;
    using Product;
    using UnityEngine;
    using Zaltarex.Utils;
    using Zaltarex;

    public class DrawIfOfflineRewardLimitedByTournamentMaxStage : ShouldDrawBase {

        [Inject(InjectionType.Assets)]
        [SerializeField]
        OfflineRewardModel offlineRewardModel;
        [SerializeField]
        bool drawIfLimitedByTournamentMaxStage = true;

        public override bool ShouldDraw(object message = null) {
            return offlineRewardModel.IsLimitedByTournamentMaxStage == drawIfLimitedByTournamentMaxStage;
        }
    }
}
