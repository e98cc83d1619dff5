using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LocalNotifications;
using Product;
using Product.Garden;
using Product.Parameters;
using Product.Server;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Config;
using Zaltarex.Engagement;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Game.Tests
{
    public class GardenTests : GameTestBase
    {
        /// <summary>Patch prices; garden levels 1, 2, 3 from stages 1, 20, 40; flowers 1, 2, 3 of those levels.</summary>
        const string CONFIG = "{\"patches\":{\"1\":{\"cost\":0},\"2\":{\"cost\":50},\"3\":{\"cost\":100}},"
            + "\"levels\":{\"1\":{\"maxStage\":1,\"minPoints\":10,\"maxPoints\":20},\"2\":{\"maxStage\":20,\"minPoints\":30,\"maxPoints\":60},\"3\":{\"maxStage\":40,\"minPoints\":70,\"maxPoints\":90}},"
            + "\"flowers\":{\"1\":{\"durationHours\":8,\"rarity\":1,\"gardenLevel\":1},\"2\":{\"durationHours\":4,\"rarity\":2,\"gardenLevel\":2},\"3\":{\"durationHours\":12,\"rarity\":3,\"gardenLevel\":3}}}";

        MockServerAPI mock;
        readonly GardenFlowerModel[] flowers = new GardenFlowerModel[4];
        ModifiableFloatParameter tapDamage, prestigeStage;
        GoopAutoAttackModel autoAttack;

        static long Now => TimeUtils.NowUnixTimestamp();
        static int GoopPoints => CurrencyManager.GetBalance(Currency.GoopPoints);
        static int Gems => CurrencyManager.GetBalance(Currency.Gems);

        /// <summary>
        /// Boots the game with the mock server answering after one second and the garden's assets set as in the
        /// editor: flowers 1, 2, 3 (flower 1 gives +2 tap damage on its first harvest and bonds with goop 1), goop 1
        /// owned, the garden skills in order.
        /// </summary>
        void BootGarden()
        {
            Boot();
            mock = MockServerAPI.Instance;
            Set(mock, "serverResponseDelay", 1f);
            Set(mock, "flowerBondGoops", new[] { 0, 1, 0, 0 });
            for (int order = 1; order <= 3; order++)
            {
                LocalizedTextModel name = Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "defaultText", "Flower " + order);
                flowers[order] = Set(Set(ScriptableObject.CreateInstance<GardenFlowerModel>(), "order", order), "flowerName", name);
                GardenFlowersCollectionModel.RegisterFlower(flowers[order]);
            }
            Set(Set(flowers[1], "firstTimeBonusType", "TapDamage"), "bonusValue", 2f);
            Set(Asset<PetShardSettings>(), "order", 1);
            GameState.Instance.PetShardLevels.Add(1);
            Set(Asset<GoopAutoAttackGardenSkillModel>(), "order", 0);
            Set(Asset<CriticalDamageVsCriticalChanceGardenSkillModel>(), "order", 1);
            Set(Asset<IncreaseRareMonstersChanceGardenSkillModel>(), "order", 2);
            Set(Asset<IncreaseStageAfterPrestigeGardenSkillModel>(), "order", 3);
            FieldInfo model = typeof(GoopAutoAttackController).GetField("goopAutoAttackModel", BindingFlags.Instance | BindingFlags.NonPublic);
            autoAttack = (GoopAutoAttackModel)model.GetValue(Asset<GoopAutoAttackController>());
            tapDamage = ScriptableObject.CreateInstance<ModifiableFloatParameter>();
            prestigeStage = ScriptableObject.CreateInstance<ModifiableFloatParameter>();
            Set(BonusesSettings.Instance, "bonuses", new[]
            {
                Bonus("TapDamage", tapDamage), Bonus("HigherPrestigeStage", prestigeStage),
                Bonus("GoopAttackChargeRate", autoAttack.GoopAttackChargeRate), Bonus("AutoFillGoopChargeChance", autoAttack.GoopFullChargeChance),
            });
        }

        static BonusConfig Bonus(string bonus, ModifiableFloatParameter parameter)
        {
            return new BonusConfig { bonus = bonus, floatParameter = parameter, descriptionPrefixId = "", descriptionSuffixId = "",
                defaultDescriptionPrefix = bonus + " ", defaultDescriptionSuffix = "more" };
        }

        void StartGarden()
        {
            StartGame();
            GiveConfig();
        }

        /// <summary>What the garden config's download does: keeps the config and sends it.</summary>
        static void GiveConfig()
        {
            GameState.Instance.GardenConfigData = CONFIG;
            GlobalMessagesHub.Instance.Dispatch(new GotGoopGardenConfigMessage(CONFIG.DictionaryFromJson()));
        }

        /// <summary>A saved patch growing flower, with goop until timeout.</summary>
        GardenPatchModel Patch(int flower, int goop = 0, long timeout = 0)
        {
            GameState.Instance.GardenPatches.Add(new GardenPatch { Flower = (uint)flower, Goop = (uint)goop, Timeout = (uint)timeout });
            if (flowers[flower].FlowerState == GardenFlowerState.Locked)
                flowers[flower].FlowerState = GardenFlowerState.Unlocked;
            return Asset<GardenPatchesModel>().GetPatch(GameState.Instance.GardenPatches.Count);
        }

        static T Button<T>(string field, Object value) where T : Component
        {
            return Set(new GameObject(typeof(T).Name).AddComponent<T>(), field, value);
        }

        static RequestUnlockGardenPatchMessageGenerator Unlock(int patch, int price)
        {
            return Set(Set(ScriptableObject.CreateInstance<RequestUnlockGardenPatchMessageGenerator>(), "patchNumber", patch), "price", price);
        }

        static RequestUpgradeGardenSkillMessageGenerator Upgrade(Object skill)
        {
            return Button<RequestUpgradeGardenSkillMessageGenerator>("skillModel", skill);
        }

        static PetShardSettings Shard(int order)
        {
            PetShardSettings shard = Set(ScriptableObject.CreateInstance<PetShardSettings>(), "order", order);
            shard.OnGameAwake();
            return shard;
        }

        static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            Resources.Register("Gui/" + name, prefab);
            prefab.AddComponent<UIController>();
            return prefab;
        }

        /// <summary>A UI object built inactive, so that its controller finds its parts when it is shown.</summary>
        static GameObject UI(string name)
        {
            GameObject ui = new GameObject(name);
            ui.SetActive(false);
            ui.AddComponent<UIController>();
            return ui;
        }

        static List<T> Shown<T>(GameObjectPool pool)
        {
            return pool.pool.Where(item => item.activeSelf).Select(item => item.GetComponent<T>()).ToList();
        }

        [Fact]
        public void UnlockingAPatchWithGemsGrowsTheServersFlowerInItAndSavesIt()
        {
            BootGarden();
            StartGarden();
            List<GardenPatchUnlockedMessage> unlocked = Record<GardenPatchUnlockedMessage>();
            CurrencyManager.EarnAmount(Currency.Gems, 100);

            CurrencyManager.SpendAmount(Currency.Gems, 50); // the buy button pays, then sends the request
            Tap(Unlock(1, 50));
            Tap(Unlock(1, 50));
            Assert.Equal(50u, GameState.Instance.GemsPaidToServer);
            Wait(1.1f);

            Assert.Equal(1, Assert.Single(unlocked).PatchNumber);
            GardenPatchModel patch = Assert.Single(Asset<GardenPatchesModel>().Patches);
            Assert.Equal(1, patch.FlowerOrder);
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);
            Assert.Equal(GardenFlowerState.Unlocked, flowers[1].FlowerState);
            Assert.Equal(50, Gems);
            Assert.Equal(0u, GameState.Instance.GemsPaidToServer);
            GameStateManager.Load();
            Assert.Equal(1u, Assert.Single(GameState.Instance.GardenPatches).Flower);
        }

        [Fact]
        public void AChosenGoopIsMarkedAndShowsTheConfirmButtonUntilTheResetterClearsIt()
        {
            BootGarden();
            StartGarden();
            GameState.Instance.PetShardLevels.AddRange(new uint[] { 3, 0 });
            PetShardSettings second = Shard(2);
            Shard(3);
            GameObject item = Prefab("GoopItem");
            Set(item.AddComponent<RequestSelectGoopToAssignToPatchMessageGeneratorComponent>(), "goop", item.AddComponent<PoolableGoopModel>());
            GameObject list = UI("GoopList");
            GameObjectPool pool = Set(list.AddComponent<GameObjectPool>(), "prefab", item);
            ModifiableGoopModelProxy selected = new GameObject("SelectedGoop").AddComponent<ModifiableGoopModelProxy>();
            GoopListView view = Set(list.AddComponent<GoopListView>(), "selectedGoop", selected);
            Set(view, "requestSelectGoopMessagePredicate", ScriptableObject.CreateInstance<RequestSelectGoopToAssignToPatchMessagePredicate>());
            GameObject confirm = UI("ConfirmButton");
            Set(confirm.AddComponent<DrawIfGoopProxySet>(), "proxy", selected);
            GameObject popup = UI("AssignGoopPopup");
            Set(popup.AddComponent<GoopSelectionResetter>(), "selectedGoop", selected);
            foreach (GameObject ui in new[] { list, confirm, popup })
                ui.SetActive(true);
            EngineLoop.Step(FRAME);
            List<SelectedGoopToAssignToPatchMessage> chosen = Record<SelectedGoopToAssignToPatchMessage>();

            ZaltarexMenu.DrawUI(list, false);
            ZaltarexMenu.DrawUI(confirm, true);
            List<PoolableGoopModel> goops = Shown<PoolableGoopModel>(pool);
            Assert.Equal(new[] { 1, 2 }, goops.Select(goop => goop.Order));
            Assert.False(confirm.activeSelf);

            Tap(goops[1].GetComponent<RequestSelectGoopToAssignToPatchMessageGeneratorComponent>());
            ZaltarexMenu.DrawUI(confirm, true);
            Assert.Same(second, selected.Goop);
            Assert.Equal(2, Assert.Single(chosen).GoopOrder);
            Assert.True(confirm.activeSelf);

            ZaltarexMenu.DrawUI(popup, false);
            ZaltarexMenu.DrawUI(confirm, true);
            Assert.Null(selected.Goop);
            Assert.False(confirm.activeSelf);
        }

        [Fact]
        public void AssigningAGoopStartsTheHarvestAndOnlyAFirstBondOpensTheBondPopup()
        {
            BootGarden();
            StartGarden();
            GardenPatchModel patch = Patch(1);
            GardenPatchModel other = Patch(1);
            List<FlowerBondDiscoveredMessage> bonds = Record<FlowerBondDiscoveredMessage>();
            List<AssignedGoopToPatchMessage> assigned = Record<AssignedGoopToPatchMessage>();
            RequestAssignGoopToPatchMessageGenerator assign = Button<RequestAssignGoopToPatchMessageGenerator>("goop", Asset<PetShardSettings>());

            Tap(Set(assign, "patchModel", patch));
            Wait(1.1f);

            Assert.Equal(PatchState.Harvesting, patch.State);
            Assert.Equal(1, patch.AssignedGoopOrder);
            Assert.InRange(patch.GetTimeInSeconds(), 8 * 3600 - 2, 8 * 3600);
            Assert.Equal(1, flowers[1].Bond);
            Assert.Equal(1, Assert.Single(bonds).FlowerOrder);
            Assert.Equal("1", UIManager.instance.GetPopupParameters(Menu.CosmicBondFoundPopup.ToString())["patch"]);
            Assert.Equal(1, Assert.Single(assigned).PatchNumber);

            Tap(Set(assign, "patchModel", other));
            Wait(1.1f);
            Assert.Equal(PatchState.Harvesting, other.State);
            Assert.Single(bonds);
            Assert.Equal(2, assigned.Count);
        }

        [Fact]
        public void AFirstHarvestIsClaimedOnceGivesTheFlowersBonusAndIsCreditedWhenItsPopupCloses()
        {
            BootGarden();
            StartGarden();
            GameState.Instance.MaxStage = 25;
            GardenPatchModel patch = Patch(1, 1, Now - 1);
            List<ClaimedPatchRewardMessage> claimed = Record<ClaimedPatchRewardMessage>();
            List<RequestApplyFirstTimeFlowerRewardMessage> firstTime = Record<RequestApplyFirstTimeFlowerRewardMessage>();
            RequestClaimPatchRewardMessageGenerator claim = Button<RequestClaimPatchRewardMessageGenerator>("patchModel", patch);
            Assert.Equal(PatchState.DoneHarvesting, patch.State);

            Tap(claim);
            Tap(claim);
            Wait(1.1f);

            Assert.Equal(2, patch.FlowerOrder);
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);
            Assert.Equal(GardenFlowerState.Unlocked, flowers[2].FlowerState);
            Assert.Equal(GardenFlowerState.Claimed, flowers[1].FlowerState);
            Assert.Equal(1, Assert.Single(firstTime).FlowerOrder);
            Assert.Equal(2f, tapDamage.GetValue());
            int reward = int.Parse(Asset<PendingFirstTimeHarvestModel>().GetText(100));
            Assert.InRange(reward, flowers[1].MinPoints, flowers[1].MaxPoints);
            Assert.Empty(claimed);
            Assert.Equal(0, GoopPoints);

            UIManager.instance.HidePopup(Menu.FirstTimeHarvestPopup.ToString());
            Assert.Equal(1, Assert.Single(claimed).PatchNumber);
            Assert.Equal(reward, GoopPoints);
        }

        [Fact]
        public void SpeedingUpAHarvestClaimsItAtOnceAndGivesTheGemsBackOnAnError()
        {
            BootGarden();
            StartGarden();
            flowers[1].FlowerState = GardenFlowerState.Claimed;
            GardenPatchModel patch = Patch(1, 1, Now + 3600);
            List<ClaimedPatchRewardMessage> claimed = Record<ClaimedPatchRewardMessage>();
            List<FailedToClaimPatchRewardMessage> failed = Record<FailedToClaimPatchRewardMessage>();
            RequestGardenSpeedUpHarvestMessageGenerator speedUp = Set(Set(ScriptableObject.CreateInstance<RequestGardenSpeedUpHarvestMessageGenerator>(), "patchNumber", 1), "cost", 30);
            CurrencyManager.EarnAmount(Currency.Gems, 100);

            CurrencyManager.SpendAmount(Currency.Gems, 30);
            Tap(speedUp);
            Wait(1.1f);
            Assert.Equal(1, Assert.Single(claimed).PatchNumber);
            Assert.InRange(GoopPoints, 10, 20);
            Assert.Equal(70, Gems);
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);

            Set(mock, "errorType_SpeedUpHarvest", ServerErrorEnum.GeneralError);
            patch.AssignedGoopOrder = 1;
            patch.Timeout = (int)Now + 3600;
            CurrencyManager.SpendAmount(Currency.Gems, 30);
            Tap(speedUp);
            Wait(1.1f);
            Assert.Equal(1, Assert.Single(failed).PatchNumber);
            Assert.Equal(70, Gems);
            Assert.Equal(0u, GameState.Instance.GemsPaidToServer);
            Assert.Equal(PatchState.Harvesting, patch.State);
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));
        }

        [Fact]
        public void AGardenErrorCodeGivesTheGemsBackResyncsTheGardenAndGoesBackToTheGame()
        {
            BootGarden();
            StartGarden();
            Patch(1);
            List<FailedToUnlockGardenPatchMessage> failed = Record<FailedToUnlockGardenPatchMessage>();
            List<SyncedInventoryWithServerMessage> synced = Record<SyncedInventoryWithServerMessage>();
            CurrencyManager.EarnAmount(Currency.Gems, 100);
            UIManager.instance.ShowPopup(Menu.UnlockGardenPatchPopup.ToString());

            CurrencyManager.SpendAmount(Currency.Gems, 50);
            Tap(Unlock(1, 50));
            Wait(1.1f);

            Assert.Equal(1, Assert.Single(failed).PatchNumber);
            Assert.Equal(100, Gems);
            Assert.False(UIManager.instance.IsPopupShown(Menu.UnlockGardenPatchPopup.ToString()));
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));
            Assert.Equal(Menu.GameGuiMenu.ToString(), UIManager.instance.CurrentMenu);
            Wait(1f);
            Assert.Single(synced);
            Assert.Single(GameState.Instance.GardenPatches);
        }

        [Fact]
        public void GoingToTheBackgroundSchedulesTheHarvestNotificationsAndComingBackCancelsThePatchOnes()
        {
            BootGarden();
            GardenPatchesModel patches = Asset<GardenPatchesModel>();
            Set(patches, "notificationsPatchTimeThreshold", 3600);
            Set(patches, "patchHarvestCompleteNotificationText", Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "defaultText", "A harvest is ready"));
            Set(patches, "patchesHarvestCompleteNotificationText", Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "defaultText", "Harvests are ready"));
            StartGarden();
            DeviceNotifications.Scheduled.Clear();
            GardenPatchModel longHarvest = Patch(1, 1, Now + 8 * 3600);
            Patch(1, 1, Now + 600);
            GardenPatchModel lastShortHarvest = Patch(1, 1, Now + 1200);
            Patch(1);
            NotificationsManager.Instance.ScheduleNotificationAt(1004, (int)Now, "old", "old", "");

            EngineLoop.SendApplicationPause(true);
            Assert.Equal(new[] { 1000, 1001 }, DeviceNotifications.Scheduled.Keys.OrderBy(id => id));
            Assert.Equal(longHarvest.Timeout, DeviceNotifications.Scheduled[1001].FireTimeUtc);
            Assert.Equal("A harvest is ready", DeviceNotifications.Scheduled[1001].Text);
            Assert.Equal(lastShortHarvest.Timeout, DeviceNotifications.Scheduled[1000].FireTimeUtc);
            Assert.Equal("Harvests are ready", DeviceNotifications.Scheduled[1000].Text);

            EngineLoop.SendApplicationPause(false);
            EngineLoop.Step(FRAME);
            Assert.Equal(new[] { 1000 }, DeviceNotifications.Scheduled.Keys);
        }

        [Fact]
        public void AGardenSkillAppliesItsSavedLevelUpgradesWithinTheGardenLevelAndMaxesOut()
        {
            BootGarden();
            GameState.Instance.GardenSkills.AddRange(new uint[] { 0, 0, 0, 1 });
            RemoteConfigManager.UpdateConfig("{\"increase_stage_after_prestige_skill\":\"Level,Cost,Tier,HigherPrestigeStage\\n1,10,1,5\\n2,20,1,10\\n3,40,2,20\"}");
            StartGarden();
            IncreaseStageAfterPrestigeGardenSkillModel skill = Asset<IncreaseStageAfterPrestigeGardenSkillModel>();
            List<GardenSkillUpgradedMessage> upgraded = Record<GardenSkillUpgradedMessage>();
            Assert.Equal(5f, prestigeStage.GetValue());
            Assert.Equal(GardenSkillState.CantAfford, skill.State);
            CurrencyManager.EarnAmount(Currency.GoopPoints, 20);
            Assert.Equal(GardenSkillState.CanUpgrade, skill.State);
            Assert.Equal("HigherPrestigeStage +5 more", skill.GetText(3).Trim());

            Tap(Upgrade(skill));
            Assert.Same(skill, Assert.Single(upgraded).skillModel);
            Assert.Equal(10f, prestigeStage.GetValue());
            Assert.Equal(2u, GameState.Instance.GardenSkills[3]);
            Assert.Equal("2", skill.GetText(2));
            Assert.Equal("2", skill.GetText(5));
            Assert.Equal(GardenSkillState.Locked, skill.State);
            GameState.Instance.MaxStage = 25;
            Assert.Equal(GardenSkillState.CantAfford, skill.State);

            Tap(Upgrade(skill));
            Assert.Equal(20f, prestigeStage.GetValue());
            Assert.Equal(GardenSkillState.Maxed, skill.State);
            Assert.Equal(-1, skill.GetPrice());
            Assert.Equal(0, Asset<GoopAutoAttackGardenSkillModel>().CurrentLevel);
        }

        [Fact]
        public void ASyncReconfiguresTheGardenSkillsAndAPrestigeReappliesTheSkillAndClaimedFlowerBonuses()
        {
            BootGarden();
            GameState.Instance.GardenSkills.AddRange(new uint[] { 0, 0, 0, 2 });
            flowers[1].FlowerState = GardenFlowerState.Claimed;
            RemoteConfigManager.UpdateConfig("{\"increase_stage_after_prestige_skill\":\"Level,Cost,Tier,HigherPrestigeStage\\n1,10,1,5\\n2,20,1,10\"}");
            StartGarden();
            Assert.Equal(10f, prestigeStage.GetValue());
            Assert.Equal(2f, tapDamage.GetValue());

            GameState.Instance.GardenSkills[3] = 1;
            Asset<ServerConnectionController>().ForceSyncGarden();
            Wait(1.1f);
            Assert.Equal(5f, prestigeStage.GetValue());

            PrestigeSettings.Instance.Prestige();
            Assert.Equal(5f, prestigeStage.GetValue());
            Assert.Equal(2f, tapDamage.GetValue());
        }

        [Fact]
        public void TheGardenConfigSetsThePatchPricesAndFlowersAndItsLevelsGiveTheGardenLevelByTheMaxStage()
        {
            BootGarden();
            StartGame();
            GoopGardenModel garden = Asset<GoopGardenModel>();
            Assert.Equal(0, garden.GardenLevel);

            GiveConfig();
            Assert.Equal(new[] { 0, 50, 100 }, Asset<GardenPatchesModel>().PatchPrices);
            Assert.Equal(4 * 3600, flowers[2].GetTimeInSeconds());
            Assert.Equal(RarityType.Rare, flowers[2].Rarity);
            Assert.Equal(2, flowers[2].RequiredGardenLevel);
            Assert.Equal(new[] { 30, 60 }, new[] { flowers[2].MinPoints, flowers[2].MaxPoints });
            Assert.Equal(1, garden.GardenLevel);

            GameState.Instance.MaxStage = 19;
            Assert.Equal(2, garden.GardenLevel);
            Assert.Equal(new[] { "2", "3", "39", "1" }, Enumerable.Range(0, 4).Select(index => garden.GetText(index)));
            Assert.True(garden.IsGardenLevelStage(39));
            Assert.True(garden.ShouldUnlockNextGardenLevel(40));
            Assert.False(garden.ShouldUnlockNextGardenLevel(20));
        }

        [Fact]
        public void TheCollectionShowsALevelsFlowersAndAFlowersInfoGivesItsTextsRarityColourAndBonus()
        {
            BootGarden();
            Set(GardenFlowersCollectionModel.Instance, "rarityColors", new[] { new GardenFlowersCollectionModel.RarityColor { rarity = RarityType.Common, color = Color.green } });
            StartGarden();
            GameObject item = Prefab("FlowerItem");
            item.AddComponent<PoolableFlowerModel>();
            GameObject page = UI("GardenCollection");
            GameObjectPool pool = Set(page.AddComponent<GameObjectPool>(), "prefab", item);
            GardenCollectionView view = page.AddComponent<GardenCollectionView>();
            page.SetActive(true);
            EngineLoop.Step(FRAME);

            Tap(Set(ScriptableObject.CreateInstance<ShowGardenCollectionMessageGenerator>(), "gardenLevel", 2));
            Assert.Equal(new[] { 2 }, Shown<PoolableFlowerModel>(pool).Select(flower => flower.Order));
            Tap(Set(Button<RequestShowGardenCollectionMessageGenerator>("collectionModel", view), "shouldShowNextLevel", true));
            Assert.Equal(3, view.GardenLevel);
            Assert.Equal(new[] { 3 }, Shown<PoolableFlowerModel>(pool).Select(flower => flower.Order));

            GardenFlowerInfoModel info = Asset<GardenFlowerInfoModel>();
            info.SetFlower(1);
            Assert.Equal(new[] { "Flower 1", "10", "20", "TapDamage 2", "Common" }, new[] { 0, 1, 2, 4, 6 }.Select(index => info.GetText(index)));
            FlowerRarityColorModel colour = Button<FlowerRarityColorModel>("flowerModel", info);
            Set(colour, "flowersCollectionModel", Asset<GardenFlowersCollectionModel>());
            Assert.Equal(Color.green, colour.GetColor());
            GardenFlowerBonusModel bonus = Button<GardenFlowerBonusModel>("flowerModel", info);
            Assert.Equal("TapDamage 2more", bonus.GetText(BonusModelBase.FULL_BONUS_TEXT_INDEX));
        }

        [Fact]
        public void TheGoopAutoAttacksOnceItsSkillIsUnlockedAtItsRateAndWaitsDuringAPrestige()
        {
            BootGarden();
            RemoteConfigManager.UpdateConfig("{\"goop_auto_attack_skill\":\"Level,Cost,Tier,GoopAttackChargeRate,AutoFillGoopChargeChance\\n1,10,1,5,1\"}");
            StartGarden();
            List<GoopAutoAttackChargeMessage> charges = Record<GoopAutoAttackChargeMessage>();
            Wait(6f);
            Assert.Empty(charges);

            Tap(Upgrade(Asset<GoopAutoAttackGardenSkillModel>()));
            Assert.True(Assert.Single(charges).isFullCharge);
            Wait(5.1f);
            Assert.Equal(2, charges.Count);

            PrestigeSettings.OnBeforePrestigeReset += () => Wait(5f);
            PrestigeSettings.Instance.Prestige();
            Assert.Equal(2, charges.Count);
            Assert.Equal(5f, autoAttack.GoopAttackChargeRate.GetValue());
            Wait(20f);
            Assert.Equal(3, charges.Count);
        }

        [Fact]
        public void AnAssignOrClaimServerErrorIsShownAndFailsWithoutResyncAndTheClaimCanBeSentAgain()
        {
            BootGarden();
            Set(mock, "errorType_AssignGoopToPatch", ServerErrorEnum.GeneralError);
            Set(mock, "errorType_ClaimPatchReward", ServerErrorEnum.ServerDown);
            StartGarden();
            GardenPatchModel empty = Patch(1);
            GardenPatchModel done = Patch(1, 1, Now - 1);
            List<FailedToAssignGoopToPatchMessage> failedAssigns = Record<FailedToAssignGoopToPatchMessage>();
            List<FailedToClaimPatchRewardMessage> failedClaims = Record<FailedToClaimPatchRewardMessage>();
            List<ServerDownMessage> down = Record<ServerDownMessage>();
            List<SyncedInventoryWithServerMessage> synced = Record<SyncedInventoryWithServerMessage>();
            RequestClaimPatchRewardMessageGenerator claim = Button<RequestClaimPatchRewardMessageGenerator>("patchModel", done);

            Tap(Set(Button<RequestAssignGoopToPatchMessageGenerator>("goop", Asset<PetShardSettings>()), "patchModel", empty));
            Tap(claim);
            Wait(2.1f);
            Assert.Equal(1, Assert.Single(failedAssigns).PatchNumber);
            Assert.Equal(2, Assert.Single(failedClaims).PatchNumber);
            Assert.Single(down);
            Assert.Empty(synced);
            Assert.Equal(PatchState.ReadyToHarvest, empty.State);
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));

            Set(mock, "errorType_ClaimPatchReward", ServerErrorEnum.Success);
            Tap(claim);
            Wait(1.1f);
            Assert.Equal(PatchState.ReadyToHarvest, done.State);
            Assert.Equal(GardenFlowerState.Claimed, flowers[1].FlowerState);
        }
    }
}
