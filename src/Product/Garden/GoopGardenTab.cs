/*
 * Three tab values, Tree, Garden and Collection, numbered 0 to 2 by position.
 */
namespace Product.Garden
{
    public enum GoopGardenTab
    {
        Tree,
        Garden,
        Collection
    }
}
