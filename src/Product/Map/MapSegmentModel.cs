/*
 * Asset describing one map segment: its inclusive start and end stages and the name of the prefab
 * loaded to draw it; the values are read-only.
 */
using UnityEngine;

namespace Product.Map
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Map/MapSegment")]
    public class MapSegmentModel : ScriptableObject, IMapSegmentModel
    {
        [SerializeField]
        private int startStage;
        public int StartStage { get { return startStage; } }

        [SerializeField]
        private int endStage;
        public int EndStage { get { return endStage; } }

        [SerializeField]
        private string prefabName;
        public string PrefabName { get { return prefabName; } }
    }
}
