namespace Product.Server
{
    /// <summary>
    /// A member of a clan, as IClanModel holds them.
    /// </summary>
    public class ClanMemberModel : IClanMemberModel
    {
        public string UserId { get; set; }
        public string Username { get; set; }
        public int MaxStage { get; set; }
        public string CountryCode { get; set; }
        public UserRank Rank { get; set; }
        public int JoinedTime { get; set; }
        public int ContributeCount { get; set; }
        public int ContributePoints { get; set; }
        public int NextContributeTime { get; set; }
    }
}
