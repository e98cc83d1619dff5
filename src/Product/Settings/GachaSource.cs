namespace Product.Settings
{
    // This enum should always be appended, not inserted, since it is stored in play prefs.
    public enum GachaSource
    {
        /// <summary>
        /// Stored as a number, so a member's position defines its saved value.
        /// </summary>
        Startup,
        EquipmentDrop,
        SkillPointsDrop,
        BoughtSmallChest,
        BoughtMediumChest,
        BoughtLargeChest,
        CollectedPetShard,
        DailyGift,
        RewardedVideo,
        BoughtItem,
        UnlockedArtifact,
        TournamentReward,
        Event,
        /// <summary>
        /// New sources go here, at the end.
        /// </summary>
        IAP,
    }
}
