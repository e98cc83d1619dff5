namespace Product.UI
{
    /// <summary>
    /// A <see cref="GoopModelProxy"/> whose goop is set at runtime; null while no goop is set.
    /// </summary>
    public class ModifiableGoopModelProxy : GoopModelProxy
    {
        IGoopModel goop;

        public override IGoopModel Goop => goop;

        public void SetGoop(IGoopModel goop)
        {
            this.goop = goop;
        }
    }
}
