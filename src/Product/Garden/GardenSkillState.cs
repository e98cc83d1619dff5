/*
 * Gives the four values that IGardenSkillModel.State can report for a garden skill.
 */
namespace Product.Garden
{
    public enum GardenSkillState
    {
        Locked,
        CantAfford,
        CanUpgrade,
        Maxed
    }
}
