/*
 * Draws the view only when the current segment's end stage is within both the effective max stage
 * and the worlds manager's stage limit.
 */
using Zaltarex;
using Zaltarex.UI;
using Product.Gameplay;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Map
{
    public class DrawIfUnlockedNextMapSegment : ShouldDrawBase
    {
        [ImplementsAllInterfaces(typeof(IMapSegmentModel))]
        [SerializeField]
        private Object currentMapSegment;
        private IMapSegmentModel _currentMapSegment;

        protected void Awake()
        {
            _currentMapSegment = currentMapSegment as IMapSegmentModel;
        }

        public override bool ShouldDraw(object message = null)
        {
            // With effective max stage 40, a segment ending at 40 passes and one ending at 45
            // fails.
            return _currentMapSegment.EndStage < (GameState.EffectiveMaxStage + 1) &&
                   _currentMapSegment.EndStage <= ScriptableSingleton<WorldsManager>.Instance.StageLimit;
        }
    }

}
