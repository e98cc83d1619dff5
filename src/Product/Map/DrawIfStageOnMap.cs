/*
 * Draws the view only when the assigned stage lies within the start and end stages of the map path
 * currently held by the shared map model.
 */
using Product.Gameplay;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Map
{
    public class DrawIfStageOnMap : ShouldDrawBase
    {
        [SerializeField]
        private MapModel mapModel;

        [ImplementsAllInterfaces(typeof(IStageModel))]
        [SerializeField]
        private Object stageModel;
        private IStageModel _stageModel;

        protected void Awake()
        {
            _stageModel = stageModel as IStageModel;
        }

        public override bool ShouldDraw(object message = null)
        {
            MapPathModel currentMapPathModel = mapModel.CurrentMapPathModel;
            // Reads the path fresh on each call, so it follows the segment last loaded.
            return currentMapPathModel.IsStageOnMap(_stageModel.Stage);
        }
    }
}
