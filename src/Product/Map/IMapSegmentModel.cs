/*
 * Map segment model that gives a start and end stage and a prefab name.
 */
using Zaltarex;

namespace Product.Map
{
    public interface IMapSegmentModel : IModel
    {
	    int StartStage { get; }
	    int EndStage { get; }
	    string PrefabName { get; }
    }
}
