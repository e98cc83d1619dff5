using System.Collections.Generic;
using System.IO;
using System.Linq;
using LocalNotifications;
using Product;
using Product.Gameplay;
using Product.Garden;
using Product.Parameters;
using Product.Server;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Collections;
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
        /// <summary>
        /// Patch timeouts are Unix seconds, so Now - 1 gives a finished harvest and Now + 3600
        /// gives one that still has an hour to run.
        /// </summary>
        static long Now => TimeUtils.NowUnixTimestamp();
        static int GoopPoints => CurrencyManager.GetBalance(Currency.GoopPoints);
        static int Gems => CurrencyManager.GetBalance(Currency.Gems);

        static GardenFlowerModel Flower(int order)
        {
            return GardenFlowersCollectionModel.GetFlower(order);
        }

        static float Parameter(string name)
        {
            // Throws InvalidCastException when the asset is of another type, and
            // NullReferenceException when nothing loads under that name.
            return ((ModifiableFloatParameter)Resources.Load(name)).GetValue();
        }

        /// <summary>A saved patch growing flower, with goop until timeout.</summary>
        static GardenPatchModel Patch(int flower, int goop = 0, long timeout = 0)
        {
            // Values are cast to uint, so every field must be non-negative; a timeout of 0 means
            // no harvest is running.
            GameState.Instance.GardenPatches.Add(new GardenPatch { Flower = (uint)flower, Goop = (uint)goop, Timeout = (uint)timeout });
            // A patch must never hold a locked flower, so the flower is unlocked here. A flower
            // that is already unlocked or claimed keeps its state.
            if (Flower(flower).FlowerState == GardenFlowerState.Locked)
                Flower(flower).FlowerState = GardenFlowerState.Unlocked;
            // Patch numbers are 1-based in the order of adding, so the new patch is number Count.
            return Asset<GardenPatchesModel>().GetPatch(GameState.Instance.GardenPatches.Count);
        }

        static T Button<T>(string field, Object value) where T : Component
        {
            // The GameObject is named after the component type. Set returns its target, so calls
            // chain, as in Unlock.
            return Set(new GameObject(typeof(T).Name).AddComponent<T>(), field, value);
        }

        static RequestUnlockGardenPatchMessageGenerator Unlock(int patch, int price)
        {
            return Set(Set(ScriptableObject.CreateInstance<RequestUnlockGardenPatchMessageGenerator>(), "patchNumber", patch), "price", price);
        }

        static RequestUpgradeGardenSkillMessageGenerator Upgrade(string skill)
        {
            return Button<RequestUpgradeGardenSkillMessageGenerator>("skillModel", Resources.Load(skill));
        }

        static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            // Registered under "Gui/" + name, so it can be loaded from that path.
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
            // The pool keeps hidden items, so only active ones count as shown. An active item
            // without a T gives null.
            return pool.pool.Where(item => item.activeSelf).Select(item => item.GetComponent<T>()).ToList();
        }

        [Fact]
        public void TheStartKeepsTheShippedGardenConfigAndSendsIt()
        {
            Boot();
            // Recording starts after Boot and before StartGame, so the one config message sent
            // during the start is caught.
            List<GotGoopGardenConfigMessage> got = Record<GotGoopGardenConfigMessage>();
            StartGame();

            Assert.Single(got);
            Assert.Equal(new[] { 10, 50, 100 }, Asset<GardenPatchesModel>().PatchPrices);
            // 4 * 3600 = 14400 seconds, a four-hour harvest for flower 2.
            Assert.Equal(new[] { 4 * 3600, (int)RarityType.Rare, 1, 10, 20 },
                new[] { Flower(2).GetTimeInSeconds(), (int)Flower(2).Rarity, Flower(2).RequiredGardenLevel, Flower(2).MinPoints, Flower(2).MaxPoints });
            // The saved config must equal the shipped Garden.json text exactly.
            Assert.Equal(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "config", "Garden.json")), GameState.Instance.GardenConfigData);
        }

        [Fact]
        public void ASavedGardenConfigIsKeptOverTheShippedOne()
        {
            Boot();
            // Saved between Boot and StartGame, so the start reads it. It names one patch, so the
            // price list shrinks to { 5 }.
            GameState.Instance.GardenConfigData = "{\"patches\":{\"1\":{\"cost\":5}}}";
            StartGame();
            Assert.Equal(new[] { 5 }, Asset<GardenPatchesModel>().PatchPrices);
        }

        [Fact]
        public void TheGardenLevelFollowsTheMaxStageThroughTheConfigsLevels()
        {
            BootAndStart();
            GoopGardenModel garden = Asset<GoopGardenModel>();
            Assert.Equal(new[] { "1", "2", "19", "1" }, Enumerable.Range(0, 4).Select(index => garden.GetText(index)));
            Assert.True(garden.IsGardenLevelStage(19));
            Assert.True(garden.ShouldUnlockNextGardenLevel(20));
            Assert.False(garden.ShouldUnlockNextGardenLevel(19));

            // Stage 19 is itself a garden-level stage, so reaching it already gives level 2.
            GameState.Instance.MaxStage = 19;
            Assert.Equal(2, garden.GardenLevel);
        }

        [Fact]
        public void UnlockingAPatchWithGemsGrowsAFlowerOfTheGardensLevelInItAndSavesIt()
        {
            BootAndStart();
            List<GardenPatchUnlockedMessage> unlocked = Record<GardenPatchUnlockedMessage>();

            Tap(Unlock(1, 10));
            // The second tap comes while the first is pending. GemsPaidToServer stays 10, so only
            // one payment is held.
            Tap(Unlock(1, 10));
            Assert.Equal(10u, GameState.Instance.GemsPaidToServer);
            // Replies are handled during the 1.1 s wait. The asserts before it see only the
            // pending state.
            Wait(1.1f);

            Assert.Equal(1, Assert.Single(unlocked).PatchNumber);
            GardenPatchModel patch = Assert.Single(Asset<GardenPatchesModel>().Patches);
            // The flower is picked among the level-1 flowers, so either 1 or 2 is accepted.
            Assert.Contains(patch.FlowerOrder, new[] { 1, 2 });
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);
            Assert.Equal(GardenFlowerState.Unlocked, Flower(patch.FlowerOrder).FlowerState);
            // The held gems go back to 0 once the server confirms.
            Assert.Equal(0u, GameState.Instance.GemsPaidToServer);
            // Reloading shows that the new patch was saved.
            GameStateManager.Load();
            Assert.Equal((uint)patch.FlowerOrder, Assert.Single(GameState.Instance.GardenPatches).Flower);
        }

        [Fact]
        public void AChosenGoopIsMarkedAndShowsTheConfirmButtonUntilTheResetterClearsIt()
        {
            BootAndStart();
            // Only the first goop has a non-zero level, so the list shows one item, with order 1.
            GameState.Instance.PetShardLevels.AddRange(new uint[] { 3, 0 });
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
            // The UI is activated only after all parts are set, then one frame runs, so the
            // controllers find their parts.
            foreach (GameObject ui in new[] { list, confirm, popup })
                ui.SetActive(true);
            EngineLoop.Step(FRAME);
            // Recorded after setup, so only the tap's message is counted.
            List<SelectedGoopToAssignToPatchMessage> chosen = Record<SelectedGoopToAssignToPatchMessage>();

            ZaltarexMenu.DrawUI(list, false);
            ZaltarexMenu.DrawUI(confirm, true);
            PoolableGoopModel goop = Assert.Single(Shown<PoolableGoopModel>(pool));
            Assert.Equal(1, goop.Order);
            // Nothing is chosen yet, so the confirm button stays hidden.
            Assert.False(confirm.activeSelf);

            Tap(goop.GetComponent<RequestSelectGoopToAssignToPatchMessageGeneratorComponent>());
            ZaltarexMenu.DrawUI(confirm, true);
            Assert.Same(Resources.Load("BlueGoop"), selected.Goop);
            Assert.Equal(1, Assert.Single(chosen).GoopOrder);
            Assert.True(confirm.activeSelf);

            // Drawing the popup runs its resetter, which empties the proxy and hides the confirm
            // button again.
            ZaltarexMenu.DrawUI(popup, false);
            ZaltarexMenu.DrawUI(confirm, true);
            Assert.Null(selected.Goop);
            Assert.False(confirm.activeSelf);
        }

        [Fact]
        public void AssigningAnOwnedGoopStartsTheHarvestAndOnlyAFirstBondOpensTheBondPopup()
        {
            BootAndStart();
            GameState.Instance.PetShardLevels.Add(1);
            GardenPatchModel patch = Patch(1);
            // Both patches grow flower 1, so the second assign finds the bond already made.
            GardenPatchModel other = Patch(1);
            List<FlowerBondDiscoveredMessage> bonds = Record<FlowerBondDiscoveredMessage>();
            List<AssignedGoopToPatchMessage> assigned = Record<AssignedGoopToPatchMessage>();
            RequestAssignGoopToPatchMessageGenerator assign = Button<RequestAssignGoopToPatchMessageGenerator>("goop", Resources.Load("BlueGoop"));

            Tap(Set(assign, "patchModel", patch));
            Wait(1.1f);

            Assert.Equal(PatchState.Harvesting, patch.State);
            Assert.Equal(1, patch.AssignedGoopOrder);
            // Allows up to 2 s to pass between the start of the eight-hour harvest (28800 s) and
            // this check.
            Assert.InRange(patch.GetTimeInSeconds(), 8 * 3600 - 2, 8 * 3600);
            Assert.Equal(1, Flower(1).Bond);
            Assert.Equal(1, Assert.Single(bonds).FlowerOrder);
            Assert.Equal("1", UIManager.instance.GetPopupParameters(Menu.CosmicBondFoundPopup.ToString())["patch"]);
            Assert.Equal(1, Assert.Single(assigned).PatchNumber);

            Tap(Set(assign, "patchModel", other));
            Wait(1.1f);
            Assert.Equal(PatchState.Harvesting, other.State);
            // No second bond message is sent, but the assign itself still succeeds.
            Assert.Single(bonds);
            Assert.Equal(2, assigned.Count);
        }

        [Fact]
        public void AFirstHarvestIsClaimedOnceGivesTheFlowersBonusAndIsCreditedWhenItsPopupCloses()
        {
            BootAndStart();
            // Lifts the garden level so that the regrown flower can be flower 3.
            GameState.Instance.MaxStage = 25;
            // Goop 1 with a timeout one second ago makes the harvest already done.
            GardenPatchModel patch = Patch(1, 1, Now - 1);
            List<ClaimedPatchRewardMessage> claimed = Record<ClaimedPatchRewardMessage>();
            List<RequestApplyFirstTimeFlowerRewardMessage> firstTime = Record<RequestApplyFirstTimeFlowerRewardMessage>();
            RequestClaimPatchRewardMessageGenerator claim = Button<RequestClaimPatchRewardMessageGenerator>("patchModel", patch);
            Assert.Equal(PatchState.DoneHarvesting, patch.State);

            Tap(claim);
            // A repeated tap must not claim twice.
            Tap(claim);
            Wait(1.1f);

            Assert.Equal(3, patch.FlowerOrder);
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);
            Assert.Equal(GardenFlowerState.Unlocked, Flower(3).FlowerState);
            Assert.Equal(GardenFlowerState.Claimed, Flower(1).FlowerState);
            Assert.Equal(1, Assert.Single(firstTime).FlowerOrder);
            // 0.5 is flower 1's critical-damage bonus, applied on its first harvest.
            Assert.Equal(0.5f, Parameter("CriticalDamage"));
            int reward = int.Parse(Asset<PendingFirstTimeHarvestModel>().GetText(100));
            // The reward falls within flower 1's point range, 10 to 20.
            Assert.InRange(reward, 10, 20);
            Assert.Empty(claimed);
            // Neither the claim message nor the points arrive before the first-harvest popup
            // closes.
            Assert.Equal(0, GoopPoints);

            UIManager.instance.HidePopup(Menu.FirstTimeHarvestPopup.ToString());
            Assert.Equal(1, Assert.Single(claimed).PatchNumber);
            Assert.Equal(reward, GoopPoints);
        }

        [Fact]
        public void SpeedingUpAHarvestClaimsItAtOnceAndGivesTheGemsBackOnAnError()
        {
            BootAndStart();
            // Flower 1 is already claimed, so no first-harvest popup holds the reward back and the
            // claim credits at once.
            Flower(1).FlowerState = GardenFlowerState.Claimed;
            GardenPatchModel patch = Patch(1, 1, Now + 3600);
            List<ClaimedPatchRewardMessage> claimed = Record<ClaimedPatchRewardMessage>();
            List<FailedToClaimPatchRewardMessage> failed = Record<FailedToClaimPatchRewardMessage>();
            RequestGardenSpeedUpHarvestMessageGenerator speedUp = Set(Set(ScriptableObject.CreateInstance<RequestGardenSpeedUpHarvestMessageGenerator>(), "patchNumber", 1), "cost", 30);
            CurrencyManager.EarnAmount(Currency.Gems, 100);

            // The test pays the 30 gems itself before tapping: 100 - 30 = 70.
            CurrencyManager.SpendAmount(Currency.Gems, 30);
            Tap(speedUp);
            Wait(1.1f);
            Assert.Equal(1, Assert.Single(claimed).PatchNumber);
            Assert.InRange(GoopPoints, 10, 20);
            Assert.Equal(70, Gems);
            Assert.Equal(PatchState.ReadyToHarvest, patch.State);

            Set(MockServerAPI.Instance, "errorType_SpeedUpHarvest", ServerErrorEnum.GeneralError);
            // Puts the patch back into a running harvest for the failing attempt.
            patch.AssignedGoopOrder = 1;
            patch.Timeout = (int)Now + 3600;
            CurrencyManager.SpendAmount(Currency.Gems, 30);
            Tap(speedUp);
            Wait(1.1f);
            Assert.Equal(1, Assert.Single(failed).PatchNumber);
            // 70 - 30 = 40 after paying, and the refund on error brings it back to 70.
            Assert.Equal(70, Gems);
            Assert.Equal(0u, GameState.Instance.GemsPaidToServer);
            Assert.Equal(PatchState.Harvesting, patch.State);
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));
        }

        [Fact]
        public void UnlockingAPatchBeforeThePreviousOneGivesTheGemsBackResyncsTheGardenAndGoesBackToTheGame()
        {
            BootAndStart();
            // Patch 1 exists but patch 2 does not, so unlocking patch 3 is refused.
            Patch(1);
            List<FailedToUnlockGardenPatchMessage> failed = Record<FailedToUnlockGardenPatchMessage>();
            List<SyncedInventoryWithServerMessage> synced = Record<SyncedInventoryWithServerMessage>();
            CurrencyManager.EarnAmount(Currency.Gems, 100);
            UIManager.instance.ShowPopup(Menu.UnlockGardenPatchPopup.ToString());

            CurrencyManager.SpendAmount(Currency.Gems, 100);
            Tap(Unlock(3, 100));
            Wait(1.1f);

            Assert.Equal(3, Assert.Single(failed).PatchNumber);
            // 100 spent, then all 100 refunded.
            Assert.Equal(100, Gems);
            Assert.False(UIManager.instance.IsPopupShown(Menu.UnlockGardenPatchPopup.ToString()));
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));
            Assert.Equal(Menu.GameGuiMenu.ToString(), UIManager.instance.CurrentMenu);
            // The second wait lets the resync finish. It keeps the one saved patch.
            Wait(1.1f);
            Assert.Single(synced);
            Assert.Single(GameState.Instance.GardenPatches);
        }

        [Fact]
        public void GoingToTheBackgroundSchedulesTheHarvestNotificationsAndComingBackCancelsThem()
        {
            BootAndStart();
            // Clears notifications left from the start, so only those from the pause are counted.
            DeviceNotifications.Scheduled.Clear();
            GardenPatchModel longHarvest = Patch(1, 1, Now + 8 * 3600);
            // Running harvests of 8 hours, 10 minutes and 20 minutes, plus one empty patch.
            Patch(1, 1, Now + 600);
            GardenPatchModel lastShortHarvest = Patch(1, 1, Now + 1200);
            Patch(1);
            // A stale id 1004 that must be gone after the pause.
            NotificationsManager.Instance.ScheduleNotificationAt(1004, (int)Now, "old", "old", "");

            EngineLoop.SendApplicationPause(true);
            // Only ids 1000 and 1001 remain: one for the short harvests, one for the long one. The
            // empty patch adds none.
            Assert.Equal(new[] { 1000, 1001 }, DeviceNotifications.Scheduled.Keys.OrderBy(id => id));
            Assert.Equal(longHarvest.Timeout, DeviceNotifications.Scheduled[1001].FireTimeUtc);
            Assert.Equal("A harvest is ready", DeviceNotifications.Scheduled[1001].Text);
            // The short-harvest notice fires at the latest short timeout, the 20-minute one.
            Assert.Equal(lastShortHarvest.Timeout, DeviceNotifications.Scheduled[1000].FireTimeUtc);
            Assert.Equal("Harvests are ready", DeviceNotifications.Scheduled[1000].Text);

            EngineLoop.SendApplicationPause(false);
            // The cancelling takes effect within the frame after resuming.
            EngineLoop.Step(FRAME);
            Assert.Empty(DeviceNotifications.Scheduled);
        }

        [Fact]
        public void UpgradingAGardenSkillRaisesItsSavedLevelAndBonusUntilItIsMaxedPastItsTable()
        {
            BootAndStart();
            IncreaseStageAfterPrestigeGardenSkillModel skill = Asset<IncreaseStageAfterPrestigeGardenSkillModel>();
            List<GardenSkillUpgradedMessage> upgraded = Record<GardenSkillUpgradedMessage>();

            Tap(Upgrade("IncreaseStageAfterPrestigeGardenSkillModel"));
            Assert.Same(skill, Assert.Single(upgraded).skillModel);
            // Level 1 of this skill gives +5 stages.
            Assert.Equal(5f, Parameter("HigherPrestigeStage"));
            GameStateManager.Load();
            // The skill is saved at index 3 of GardenSkills.
            Assert.Equal(new uint[] { 0, 0, 0, 1 }, GameState.Instance.GardenSkills);

            Tap(Upgrade("IncreaseStageAfterPrestigeGardenSkillModel"));
            Tap(Upgrade("IncreaseStageAfterPrestigeGardenSkillModel"));
            Assert.Equal(GardenSkillState.Maxed, skill.State);
            Assert.Equal(-1, skill.GetPrice());
            // A tap past the maximum leaves the level at 3, and the price reads -1 once maxed.
            Tap(Upgrade("IncreaseStageAfterPrestigeGardenSkillModel"));
            Assert.Equal(3u, GameState.Instance.GardenSkills[3]);
            Assert.Equal(20f, Parameter("HigherPrestigeStage"));

            Tap(Upgrade("IncreaseRareMonstersChanceGardenSkillModel"));
            // Level 1 of this skill sets both monster chances to 0.01.
            Assert.Equal(0.01f, WorldsManager.Instance.refillManaMonsterChance.GetValue());
            Assert.Equal(0.01f, WorldsManager.Instance.skipStagesMonsterChance.GetValue());
        }

        [Fact]
        public void AGardenSkillAppliesItsSavedLevelAtStartAndCanBeBoughtWithinTheGardenLevel()
        {
            Boot();
            // Saved before StartGame, so the start applies level 1 (+5).
            GameState.Instance.GardenSkills.AddRange(new uint[] { 0, 0, 0, 1 });
            StartGame();
            IncreaseStageAfterPrestigeGardenSkillModel skill = Asset<IncreaseStageAfterPrestigeGardenSkillModel>();
            Assert.Equal(5f, Parameter("HigherPrestigeStage"));
            Assert.Equal(GardenSkillState.CantAfford, skill.State);
            CurrencyManager.EarnAmount(Currency.GoopPoints, 20);
            // 20 goop points are enough for the next level.
            Assert.Equal(GardenSkillState.CanUpgrade, skill.State);
            Assert.Equal("Prestige stage +5", skill.GetText(3).Trim());
            Assert.Equal(("Prestige Head Start", "Start higher after a prestige."), (skill.GetText(0), skill.GetText(1)));

            Tap(Upgrade("IncreaseStageAfterPrestigeGardenSkillModel"));
            Assert.Equal("2", skill.GetText(2));
            Assert.Equal("2", skill.GetText(5));
            // Level 2 needs a higher garden level. MaxStage 25 lifts that, leaving only the price
            // (the points were spent).
            Assert.Equal(GardenSkillState.Locked, skill.State);
            GameState.Instance.MaxStage = 25;
            Assert.Equal(GardenSkillState.CantAfford, skill.State);
            Assert.Equal(0, Asset<GoopAutoAttackGardenSkillModel>().CurrentLevel);
        }

        [Fact]
        public void ASyncReconfiguresTheGardenSkillsAndAPrestigeReappliesTheSkillAndClaimedFlowerBonuses()
        {
            Boot();
            // Level 2 gives +10, and Sunpetal is claimed before the start so its bonus applies.
            GameState.Instance.GardenSkills.AddRange(new uint[] { 0, 0, 0, 2 });
            ((GardenFlowerModel)Resources.Load("Sunpetal")).FlowerState = GardenFlowerState.Claimed;
            StartGame();
            Assert.Equal(10f, Parameter("HigherPrestigeStage"));
            Assert.Equal(0.5f, Parameter("CriticalDamage"));

            GameState.Instance.GardenSkills[3] = 1;
            Asset<ServerConnectionController>().ForceSyncGarden();
            Wait(1.1f);
            // After the sync the bonus follows the saved level 1: +5.
            Assert.Equal(5f, Parameter("HigherPrestigeStage"));

            PrestigeSettings.Instance.Prestige();
            Assert.Equal(5f, Parameter("HigherPrestigeStage"));
            // A prestige keeps both the skill bonus and the claimed flower's bonus.
            Assert.Equal(0.5f, Parameter("CriticalDamage"));
        }

        [Fact]
        public void OpeningAFlowersInfoFillsTheInfoModelWithItsNamePointsBonusAndRarityColour()
        {
            BootAndStart();
            Tap(Set(new GameObject("FlowerButton").AddComponent<RequestOpenFlowerInfoMessageGenerator>(), "flowerOrder", 1));

            GardenFlowerInfoModel info = Asset<GardenFlowerInfoModel>();
            // Index 3 is not checked here.
            Assert.Equal(new[] { "Sunpetal", "10", "20", "Critical damage 0.5", "Common" }, new[] { 0, 1, 2, 4, 6 }.Select(index => info.GetText(index)));
            FlowerRarityColorModel colour = Button<FlowerRarityColorModel>("flowerModel", info);
            Set(colour, "flowersCollectionModel", Asset<GardenFlowersCollectionModel>());
            Assert.Equal(new Color(0.2f, 0.8f, 0.2f, 1f), colour.GetColor());
            GardenFlowerBonusModel bonus = Button<GardenFlowerBonusModel>("flowerModel", info);
            // The full bonus text shows 0.5 as 50%.
            Assert.Equal("Critical damage 50%", bonus.GetText(BonusModelBase.FULL_BONUS_TEXT_INDEX));
        }

        [Fact]
        public void TheCollectionShowsAGardenLevelsFlowersAndTheNextLevels()
        {
            BootAndStart();
            GameObject item = Prefab("FlowerItem");
            item.AddComponent<PoolableFlowerModel>();
            GameObject page = UI("GardenCollection");
            GameObjectPool pool = Set(page.AddComponent<GameObjectPool>(), "prefab", item);
            GardenCollectionView view = page.AddComponent<GardenCollectionView>();
            page.SetActive(true);
            EngineLoop.Step(FRAME);

            Tap(Set(ScriptableObject.CreateInstance<ShowGardenCollectionMessageGenerator>(), "gardenLevel", 1));
            Assert.Equal(new[] { 1, 2 }, Shown<PoolableFlowerModel>(pool).Select(flower => flower.Order));
            // Asking for the next level moves the view from level 1 to level 2, which shows only
            // flower 3.
            Tap(Set(Button<RequestShowGardenCollectionMessageGenerator>("collectionModel", view), "shouldShowNextLevel", true));
            Assert.Equal(2, view.GardenLevel);
            Assert.Equal(new[] { 3 }, Shown<PoolableFlowerModel>(pool).Select(flower => flower.Order));
        }

        [Fact]
        public void TheGoopAutoAttacksOnceItsSkillIsUnlockedAtItsRateAndWaitsDuringAPrestige()
        {
            BootAndStart();
            List<GoopAutoAttackChargeMessage> charges = Record<GoopAutoAttackChargeMessage>();
            // With the skill locked, 6 s pass without any charge.
            Wait(6f);
            Assert.Empty(charges);

            Tap(Upgrade("GoopAutoAttackGardenSkillModel"));
            // Unlocking charges once at once. The next charge follows after the 5 s rate.
            Assert.Single(charges);
            Wait(5.1f);
            Assert.Equal(2, charges.Count);

            // The handler runs 5 s of time during the prestige, and no charge may come in that
            // time.
            PrestigeSettings.OnBeforePrestigeReset += () => Wait(5f);
            PrestigeSettings.Instance.Prestige();
            Assert.Equal(2, charges.Count);
            Assert.Equal(5f, Parameter("GoopAttackChargeRate"));
            Wait(20f);
            Assert.Equal(3, charges.Count);
        }

        [Fact]
        public void AnAssignOrClaimServerErrorIsShownAndFailsWithoutResyncAndTheClaimCanBeSentAgain()
        {
            Boot();
            // Errors are set before StartGame, so they apply to the first requests.
            Set(MockServerAPI.Instance, "errorType_AssignGoopToPatch", ServerErrorEnum.GeneralError);
            Set(MockServerAPI.Instance, "errorType_ClaimPatchReward", ServerErrorEnum.ServerDown);
            StartGame();
            GardenPatchModel empty = Patch(1);
            GardenPatchModel done = Patch(1, 1, Now - 1);
            List<FailedToAssignGoopToPatchMessage> failedAssigns = Record<FailedToAssignGoopToPatchMessage>();
            List<FailedToClaimPatchRewardMessage> failedClaims = Record<FailedToClaimPatchRewardMessage>();
            List<ServerDownMessage> down = Record<ServerDownMessage>();
            List<SyncedInventoryWithServerMessage> synced = Record<SyncedInventoryWithServerMessage>();
            RequestClaimPatchRewardMessageGenerator claim = Button<RequestClaimPatchRewardMessageGenerator>("patchModel", done);

            Tap(Set(Button<RequestAssignGoopToPatchMessageGenerator>("goop", Resources.Load("BlueGoop")), "patchModel", empty));
            Tap(claim);
            // 2.1 s covers both replies.
            Wait(2.1f);
            Assert.Equal(1, Assert.Single(failedAssigns).PatchNumber);
            // The finished patch was added second, so it is number 2.
            Assert.Equal(2, Assert.Single(failedClaims).PatchNumber);
            Assert.Single(down);
            // Neither failure starts a resync.
            Assert.Empty(synced);
            // A failed assign leaves the patch empty.
            Assert.Equal(PatchState.ReadyToHarvest, empty.State);
            Assert.True(UIManager.instance.IsPopupShown(Menu.InformationPopup.ToString()));

            Set(MockServerAPI.Instance, "errorType_ClaimPatchReward", ServerErrorEnum.Success);
            // Once the error is cleared, the same button sends the claim again and it succeeds.
            Tap(claim);
            Wait(1.1f);
            Assert.Equal(PatchState.ReadyToHarvest, done.State);
            Assert.Equal(GardenFlowerState.Claimed, Flower(1).FlowerState);
        }
    }
}
