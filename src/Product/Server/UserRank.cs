namespace Product.Server
{
    /// <summary>
    /// Clan ranks numbered by position, with OWNER at 0 and RECRUIT at 3.
    /// </summary>
    public enum UserRank
    {
        OWNER = 0,
        ADMIN,
        OFFICER,
        RECRUIT
    }
}
