namespace Product
{
    /// <summary>
    /// Common base for messages that only identify a goop by its order.
    /// </summary>
    public abstract class GoopMessageBase : IGoopMessage
    {
        protected int goop;

        protected GoopMessageBase(int goop)
        {
            this.goop = goop;
        }

        public int GoopOrder
        {
            get { return goop; }
        }
    }
}
