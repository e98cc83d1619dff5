/*
 * Monster kinds numbered from 1, so Gift is 2 and GoopGardenFirst is 8.
 */
namespace Product.Settings
{
    public enum MonsterType
    {
        Normal = 1,
        Gift,
        Equipment,
        SkillPoint,
        SkipStages,
        RefillMana,
        GoopGarden,
        GoopGardenFirst
    }
}
