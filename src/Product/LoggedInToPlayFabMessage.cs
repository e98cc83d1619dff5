namespace Product
{
    /// <summary>
    /// Sent when the player has logged in to the game's PlayFab account.
    /// </summary>
    public class LoggedInToPlayFabMessage
    {
    }
}
