using UnityEngine;

namespace Product.Map
{
    /// <summary>
    /// The map as shown: the segment loaded and the path object drawing it (null until one is loaded).
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Map/MapModel")]
    public class MapModel : ScriptableObject
    {
        public IMapSegmentModel CurrentSegmentModel { get; set; }

        public MapPathModel CurrentMapPathModel { get; set; }
    }
}
