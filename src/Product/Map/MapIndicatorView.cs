/*
 * Places an indicator at the waypoint for the assigned stage on the currently loaded map path
 * whenever the view is drawn.
 */
using Product.Gameplay;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Map
{
    public class MapIndicatorView : UIView
    {
        [SerializeField]
        private MapModel mapModel;

        [ImplementsAllInterfaces(typeof(IStageModel))]
        [SerializeField]
        private Object stageModel;

        public override void Draw(object message)
        {
            base.Draw(message);

            MapPathModel currentMapPathModel = mapModel.CurrentMapPathModel;
            int stage = (stageModel as IStageModel).Stage;
            // GetPositionForStage returns a waypoint's anchored position, so by default five
            // consecutive stages share one indicator spot.
            Vector2 position = currentMapPathModel.GetPositionForStage(stage);

            RectTransform indicatorTransform = GetComponent<RectTransform>();
            indicatorTransform.anchoredPosition = position;
        }
    }
}
