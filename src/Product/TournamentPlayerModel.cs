namespace Product
{
    /// <summary>
    /// A player on a tournament leaderboard.
    /// </summary>
    public class TournamentPlayerModel
    {
    }
}
