using UnityEngine;

namespace Product.UI
{
    /// <summary>The skill shown as selected in the skill tree view.</summary>
    public class SubtreeSkillViewModel : MonoBehaviour
    {
    }
}
