namespace Product
{
    /// <summary>Sent during a prestige, after the game values were reset to base.</summary>
    public class RequestResetOnPrestigeMessage
    {
        public static readonly RequestResetOnPrestigeMessage instance = new RequestResetOnPrestigeMessage();
    }
}
