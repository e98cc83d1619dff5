/*
 * Tutorial steps numbered by position, with None at 0 and GardenReminder at 43. Inserting a step
 * shifts the number of every later step.
 */
namespace Zaltarex
{
    public enum Tutorial
    {
        None,
        /// <summary>
        /// The first real step, ClickCoinsMultiplierTimer, is 1.
        /// </summary>
        ClickCoinsMultiplierTimer,
        SkillTree,
        FightBoss,
        OfflineCoins,
        ReachedBossOffline,
        TapToKillMonster,
        ClickOnCoin,
        CollectCoinsToUpgrade,
        ClickMasterTab,
        UpgradeMaster,
        CollectCoinsToRecruit,
        ClickHeroesTab,
        UnlockFirstBlob,
        ClickWorldTab,
        OpenClansPopup,
        CollectEquipment,
        ClickEquipmentTab,
        ClickEquipButton,
        ExplainEquipmentBonus,
        ClickHeroesTabAgain,
        ShowHeroType,
        SuggestGettingMoreBonuses,
        WhatIsPrestige,
        OpenArtifactsTab,
        SummonArtifact,
        ExplainHopeSpending,
        ExplainArtifactBonus,
        OfferFreeChest,
        CloudSave,
        /// <summary>
        /// The garden steps run from CollectTheGardener at 30 to GardenReminder at 43.
        /// </summary>
        CollectTheGardener,
        OpenGoopGarden,
        MeetingTheGardener,
        ClickGardenSkillsTab,
        GardenSkillsMenu,
        UnlockGardenSkill,
        GettingMoreGoopPoints,
        ClickGardenTab,
        FirstFlower,
        ClickFlower,
        PatchInfo,
        FinalGardenInfo,
        UnlockPatch,
        GardenReminder
    }
}
