namespace Product
{
    /// <summary>Sent last in a prestige: the lasting bonuses are applied again.</summary>
    public class RequestReapplyOnPrestigeMessage
    {
        public static readonly RequestReapplyOnPrestigeMessage instance = new RequestReapplyOnPrestigeMessage();
    }
}
