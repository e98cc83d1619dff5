namespace Product.UI
{
    /// <summary>
    /// Sent after the clan form changed the clan, so views redraw it.
    /// </summary>
    public class ClanModelUpdatedMessage
    {
        private readonly IClanModel clanModel;

        public ClanModelUpdatedMessage(IClanModel clanModel)
        {
            this.clanModel = clanModel;
        }

        public IClanModel ClanModel => clanModel;
    }
}
