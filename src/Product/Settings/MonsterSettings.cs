using UnityEngine;

namespace Product.Settings
{
    /// <summary>The monsters of a world.</summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Monster Settings")]
    public class MonsterSettings : ScriptableObject
    {
    }
}
