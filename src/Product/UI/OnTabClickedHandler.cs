using static Zaltarex.GameState;

namespace Product.UI
{
    /// <summary>
    /// Tab click handler that receives both the previous and the new EquipmentType.
    /// </summary>
    public delegate void OnTabClickedHandler(EquipmentType previousTab, EquipmentType newTab);
}
