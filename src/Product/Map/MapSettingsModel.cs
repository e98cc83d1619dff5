using System;
using UnityEngine;

namespace Product.Map
{
    /// <summary>
    /// The map's segments, in stage order, and the icons of its waypoints. Stages here count from one.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Map/MapSettings")]
    public class MapSettingsModel : ScriptableObject
    {
        [Serializable]
        public class FeatureStage
        {
            public int stage;
            public Sprite sprite;
        }

        [SerializeField]
        private MapSegmentModel[] segments;

        /// <summary>
        /// Stages where a feature of the game opens, shown with the feature's icon.
        /// </summary>
        [SerializeField]
        private FeatureStage[] features;

        [SerializeField]
        private Sprite hiddenFeatureSprite;
        [SerializeField]
        private Sprite hiddenLootSprite;
        [SerializeField]
        private Sprite equipmentSprite;
        [SerializeField]
        private Sprite skillPointSprite;
        [SerializeField]
        private Sprite gardenSprite;
        [SerializeField]
        private Sprite defaultWaypointSprite;

        private int lastSeenMapStage;

        public Sprite HiddenFeatureSprite => hiddenFeatureSprite;
        public Sprite HiddenLootSprite => hiddenLootSprite;
        public Sprite EquipmentSprite => equipmentSprite;
        public Sprite SkillPointSprite => skillPointSprite;
        public Sprite GardenSprite => gardenSprite;
        public Sprite DefaultWaypointSprite => defaultWaypointSprite;

        /// <summary>
        /// The segment whose range holds stage, or null past either end of the map.
        /// </summary>
        public IMapSegmentModel GetModelForStage(int stage)
        {
            return Array.Find(segments, segment => segment.StartStage <= stage && stage <= segment.EndStage);
        }

        /// <summary>
        /// The segment after segment, or null for the last one.
        /// </summary>
        public IMapSegmentModel GetNextModel(IMapSegmentModel segment)
        {
            int index = Array.IndexOf(segments, segment) + 1;
            return index < segments.Length ? segments[index] : null;
        }

        /// <summary>
        /// The segment before segment, or null for the first one.
        /// </summary>
        public IMapSegmentModel GetPreviousModel(IMapSegmentModel segment)
        {
            int index = Array.IndexOf(segments, segment) - 1;
            return index >= 0 ? segments[index] : null;
        }

        /// <summary>
        /// The icon of the feature opening at stage, or null when none does.
        /// </summary>
        public Sprite GetFeatureSpriteForStage(int stage)
        {
            FeatureStage feature = Array.Find(features, f => f.stage == stage);
            return feature != null ? feature.sprite : null;
        }

        /// <summary>
        /// Remembers the last stage of the segment the map loaded last.
        /// </summary>
        public void SetLastSeenMapStage(int stage)
        {
            lastSeenMapStage = stage;
        }
    }
}
