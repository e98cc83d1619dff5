/*
 * Sits on a map path prefab and maps stage numbers to its serialized waypoints, which are listed
 * from the segment's last stages back to its first.
 */
using UnityEngine;
using System.Collections.Generic;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.Map
{
    public class MapPathModel : MonoBehaviour
    {
        [ImplementsAllInterfaces(typeof(IMapSegmentModel))]
        [SerializeField]
        private Object _segmentModel;

        [SerializeField]
        private List<WaypointView> mapWaypoints;

        [SerializeField]
        private int stagesBetweenPoints = 5;

        private IMapSegmentModel segmentModel;
        public IMapSegmentModel SegmentModel
        {
            get
            {
                // The interface cast is done on first read and then cached.
                if (segmentModel == null)
                {
                    segmentModel = _segmentModel as IMapSegmentModel;
                }
                return segmentModel;
            }
        }

        public List<WaypointView> MapWaypoints
        {
            get
            {
                return mapWaypoints;
            }
        }

        public bool IsStageOnMap(int stage)
        {
            // Both ends are inclusive.
            return stage <= SegmentModel.EndStage && stage >= SegmentModel.StartStage;
        }

        public Vector2 GetPositionForStage(int stage)
        {
            stage -= SegmentModel.StartStage;
            // Waypoints are counted from the end of the list: with start stage 1, five stages per
            // point and 11 waypoints, stage 13 gives offset 12, 12 / 5 = 2, index 8.
            int index = mapWaypoints.Count - 1 - (stage / stagesBetweenPoints);
            return mapWaypoints[index].rectTransform.anchoredPosition;
        }
    }
}
