/*
 * Reports whether to draw a UI element when offline progress advancing stages matches the
 * serialized flag.
 */
namespace Product.UI {
    using Zaltarex.UI;
    using Product;
    using UnityEngine;
    using Zaltarex.Utils;
    using Zaltarex;

    public class DrawIfAdvancedStagesOffline : ShouldDrawBase {

        [Inject(InjectionType.Assets)]
        [SerializeField]
        OfflineRewardModel offlineRewardModel;
        [SerializeField]
        bool drawIfAdvancedStages;

        public override bool ShouldDraw(object message = null) {
            // Zero stages advanced returns true only when the flag is false.
            return (offlineRewardModel.StagesAdvanced > 0) == drawIfAdvancedStages;
        }
    }
}
