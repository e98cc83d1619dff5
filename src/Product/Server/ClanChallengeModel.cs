namespace Product.Server
{
    /// <summary>
    /// A clan's challenge, as IClanModel holds it.
    /// </summary>
    public class ClanChallengeModel
    {
    }
}
