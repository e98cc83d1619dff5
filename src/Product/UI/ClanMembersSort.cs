/*
 * Internal sort keys for clan members: maxStage is 0 and contributedPoints is 1.
 */
namespace Product.UI
{
    enum ClanMembersSort 
    {
        maxStage,
        contributedPoints
    }
}
