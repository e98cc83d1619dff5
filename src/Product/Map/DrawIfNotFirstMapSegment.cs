/*
 * Decides drawing from the assigned map segment: the view draws only when that segment's start
 * stage is above zero.
 */
using Zaltarex;
using Zaltarex.UI;
using Product.Gameplay;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.Map
{
    public class DrawIfNotFirstMapSegment : ShouldDrawBase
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
            // A segment starting at stage 0 returns false.
            return _currentMapSegment.StartStage > 0;
        }
    }
}
