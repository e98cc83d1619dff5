using System.Collections.Generic;
using System.Linq;
using Fabric.Answers;
using Product;
using Product.Config;
using Product.Events;
using Product.InAppPurchase;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Config;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.UI.Messages;
using Zaltarex.Utils;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class OfferTests : GameTestBase
    {
        const string DefaultTiers = "{\"countries_default_tiers\": \"CountryCode,Tier\\nDE,2\\nUS,1\"}";

        SmartOffersModel offers;
        PlayerSegmentationModel segmentation;

        public OfferTests()
        {
            Answers.RecordedEvents.Clear();
        }

        /// <summary>
        /// Boots a player from Germany on a later visit (attribution given up: organic) with three tiers of smart
        /// offers (1: a, b, c; 2: d, e; 3: f), two unbought offers allowed per tier, offers of an hour with a minute
        /// between them, unlocked at stage 5. The default table puts Germany in tier 2.
        /// </summary>
        void BootWithOffers(uint maxStage = 10, uint dailyVisits = 2, string tables = DefaultTiers, bool start = true)
        {
            Boot();
            GameState.Instance.CountryCode = "DE";
            GameState.Instance.MaxStage = maxStage;
            GameState.Instance.DailyVisitsNumber = dailyVisits;
            RemoteConfigManager.UpdateConfig(tables);
            segmentation = Set(ScriptableObject.CreateInstance<PlayerSegmentationModel>(), "defaultPlayerTier", 1);
            Set(Asset<PlayerSegmentationController>(), "model", segmentation);
            Set(Asset<SmartOffersController>(), "segmentationModel", segmentation);
            offers = Asset<SmartOffersModel>();
            Set(offers, "tiers", new[] { Tier("a", "b", "c"), Tier("d", "e"), Tier("f") });
            Set(offers, "offersAllowedPerTier", 2);
            Set(offers, "cooldownBetweenOffersInSeconds", 60);
            Set(offers, "offersDurationInHours", Set(new ConfigurableInt(), "value", 1));
            Set(Asset<GameFeaturesUnlockModel>(), "features",
                new[] { new GameFeaturesUnlockModel.FeatureUnlockStage { feature = IntParam.SmartOfferUnlockedAtStage, stage = 5 } });
            if (start)
                StartGame();
        }

        static SmartOffersModel.OfferTier Tier(params string[] ids)
        {
            return new SmartOffersModel.OfferTier { offers = ids.Select(id => (Object)Pack("offer." + id, 4.99f)).ToArray() };
        }

        static IAPRewardModel Pack(string id, float price, int gems = 0)
        {
            IAPRewardModel pack = Set(Set(ScriptableObject.CreateInstance<IAPRewardModel>(), "iapId", id), "defaultPriceInUSD", price);
            return Set(Set(pack, "gems", gems), "prominentRewardType", "Gems");
        }

        string Running => GameState.Instance.CurrentOffer;

        /// <summary>
        /// Lets the running offer's hour and the cooldown after it pass. An offer running at start expires by
        /// the controller's own delay; one chosen later when its timer view reports the end.
        /// </summary>
        void LetTheOfferExpire()
        {
            EngineLoop.Step(3600f);
            if (offers.IsCurrentOfferSet)
                GlobalMessagesHub.Instance.Dispatch(new SmartOfferTimerExpiredMessage());
            Wait(60f);
        }

        static List<string> Reported(string eventName)
        {
            return Answers.RecordedEvents.Where(e => e.Key == eventName).Select(e => (string)e.Value["Item"]).ToList();
        }

        [Fact]
        public void TheSmartOffersProductsAreRegisteredWithTheStoreAtStart()
        {
            BootWithOffers(start: false);
            Set(offers, "firstOfferTiers", new[] { Tier("first") });
            StartGame();

            foreach (string id in new[] { "offer.a", "offer.c", "offer.f", "offer.first" })
                Assert.True(IAP.IsDefined(id));
            Assert.Equal("$4.99", IAP.GetLocalizedPriceString("offer.d"));
            Assert.False(IAP.IsDefined("offer.unknown"));
        }

        [Fact]
        public void TheCountryAndTheInstallSourcePickTheOfferTier()
        {
            BootWithOffers(dailyVisits: 1, tables: "{\"countries_default_tiers\": \"CountryCode,Tier\\nDE,2\", \"android_facebook_tiers\": \"CountryCode,Tier\\nDE,3\"}");
            List<PlayerOfferTierSetMessage> tiers = Record<PlayerOfferTierSetMessage>();
            Assert.Equal(0, offers.CurrentOfferTier);

            GlobalMessagesHub.Instance.Dispatch(new ConversionDataReceivedMessage("Facebook Ads", "spring"));

            Assert.Equal(3, Assert.Single(tiers).OfferTier);
            Assert.Equal("Facebook Ads", GameState.Instance.MediaSource);
            Assert.Equal(3, offers.CurrentOfferTier);
            Assert.Equal("offer.f", Running);
        }

        [Fact]
        public void WithNoAttributionDataTheDefaultTableDecides()
        {
            BootWithOffers();

            Assert.Equal(2, segmentation.PlayerSegmentationTier);
            Assert.Equal(2, offers.CurrentOfferTier);
            Assert.Contains(Answers.RecordedEvents, e => e.Key == "NoAppsFlyerData");
        }

        [Fact]
        public void ACountryInNoTableKeepsTheDefaultTierAndWithoutACountryTheTierWaitsForTheLogin()
        {
            BootWithOffers(start: false);
            GameState.Instance.CountryCode = "";
            StartGame();
            List<PlayerOfferTierSetMessage> tiers = Record<PlayerOfferTierSetMessage>();
            Assert.Equal(0, offers.CurrentOfferTier);

            GameState.Instance.CountryCode = "FR";
            GlobalMessagesHub.Instance.Dispatch(new LoggedInToPlayFabMessage());

            Assert.Equal(1, Assert.Single(tiers).OfferTier);
            Assert.Equal(1, offers.CurrentOfferTier);
        }

        [Fact]
        public void TheFirstOfferStartsOnceTheTierIsSetAndTheStageAllowsIt()
        {
            BootWithOffers(maxStage: 3);
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            Assert.Equal(2, offers.CurrentOfferTier);
            Assert.False(offers.IsCurrentOfferSet);

            GameState.Instance.Stage = 4;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);

            CurrentSmartOfferModel current = Asset<CurrentSmartOfferModel>();
            Assert.Contains(Running, new[] { "offer.d", "offer.e" });
            Assert.Equal(Running, current.GetIapId());
            Assert.Equal(new[] { Running }, Reported("SmartOfferSelected"));
            Assert.Equal(offers.OfferEndTime, Assert.Single(set).EndTime);
            Assert.InRange(current.GetTimeInSeconds(), 3590, 3600);
        }

        [Fact]
        public void AnExpiredOfferIsReplacedByTheNextOfTheTierAfterTheCooldown()
        {
            BootWithOffers();
            string first = Running;

            EngineLoop.Step(3600f);
            Assert.False(offers.IsCurrentOfferSet);
            Wait(60f);

            Assert.Equal(first == "offer.d" ? "offer.e" : "offer.d", Running);
            Assert.Equal(2, offers.OffersOfferedInTier);
            Assert.Equal(Running, Asset<CurrentSmartOfferModel>().GetIapId());
        }

        [Fact]
        public void TooManyUnboughtOffersMoveThePlayerDownATier()
        {
            BootWithOffers();
            LetTheOfferExpire();
            LetTheOfferExpire();

            Assert.Equal(1, offers.CurrentOfferTier);
            Assert.Equal(0, offers.OffersOfferedInTier);
            Assert.Contains(Running, new[] { "offer.a", "offer.b", "offer.c" });
            Assert.Equal(Running, Reported("SmartOfferSelected").Last());
        }

        [Fact]
        public void BuyingTheRunningOfferMarksItBoughtAndTheNextOfferIsATierUp()
        {
            BootWithOffers();
            List<SmartOfferPurchasedMessage> purchased = Record<SmartOfferPurchasedMessage>();

            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage(Running));

            Assert.Single(purchased);
            Assert.True(offers.DidBuyCurrentOffer);
            Assert.Equal(Reported("SmartOfferSelected"), Reported("SmartOfferPurchased"));
            EngineLoop.Step(3600f);
            Wait(60f);
            Assert.Equal(3, offers.CurrentOfferTier);
            Assert.Equal("offer.f", Running);
            Assert.False(offers.DidBuyCurrentOffer);
        }

        [Fact]
        public void ARunningOfferKeepsItsEndTimeAfterARestart()
        {
            BootWithOffers();
            string running = Running;
            double endTime = offers.OfferEndTime;
            EngineLoop.Reset();

            BootWithOffers();

            Assert.Equal(running, Running);
            Assert.Equal(endTime, offers.OfferEndTime);
            Assert.Equal(running, Asset<CurrentSmartOfferModel>().GetIapId());
            Assert.Single(Reported("SmartOfferSelected"));
        }

        [Fact]
        public void EachShowingOfTheUnboughtOfferIsReportedOnce()
        {
            BootWithOffers();

            UIManager.instance.ShowPopup("SmartOfferPopup");
            UIManager.instance.HidePopup("SmartOfferPopup");
            UIManager.instance.ShowPopup("ShopTab");
            UIManager.instance.ShowPopup("GardenPopup");
            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage(Running));
            UIManager.instance.ShowPopup("SmartOfferPopup");

            Assert.Equal(new[] { Running, Running }, Reported("SmartOfferView"));
        }

        [Fact]
        public void TheOfferBadgesShowAnUnseenOfferUntilTheShopTabClosesAndABoughtOne()
        {
            BootWithOffers();
            DrawIfCurrentOfferSeen unseen = new GameObject("new offer").AddComponent<DrawIfCurrentOfferSeen>();
            DrawIfBoughtCurrentSmartOffer bought = Set(new GameObject("bought").AddComponent<DrawIfBoughtCurrentSmartOffer>(), "shouldDrawIfOfferBought", true);
            Assert.True(unseen.ShouldDraw());
            Assert.False(bought.ShouldDraw());

            Assert.False(unseen.ShouldDraw(new RootUIHiddenMessage("ShopTab")));
            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage(Running));

            Assert.False(unseen.ShouldDraw());
            Assert.True(bought.ShouldDraw());
        }

        [Fact]
        public void TheOfferViewsShowTheRunningOffersProminentRewardAndThePacksRewards()
        {
            BootWithOffers();
            Resources.Register("Gui/GemsPanel", new GameObject("GemsPanel"));
            Resources.Register("Gui/ChestPanel", new GameObject("ChestPanel"));
            GameObject ui = new GameObject("offer");
            ui.SetActive(false);
            UIController controller = ui.AddComponent<UIController>();
            ProminentRewardPlaceholderView prominent = Set(ui.AddComponent<ProminentRewardPlaceholderView>(), "shouldLoadPrefabOnDraw", true);
            Set(prominent, "_rewardPrefabPair", new[] { Pair("ChestSmall", "ChestPanel"), Pair("Gems", "GemsPanel") });
            Set(prominent, "_currentSmartOfferModel", Asset<CurrentSmartOfferModel>());
            GameObject entry = new GameObject("reward");
            entry.AddComponent<RewardModelProxy>();
            entry.AddComponent<UIController>();
            GameObjectPool pool = Set(ui.AddComponent<GameObjectPool>(), "prefab", entry);
            Object[] rewards = { new GameObject("gems").AddComponent<RewardModelProxy>(), new GameObject("chest").AddComponent<RewardModelProxy>(), new GameObject("hero").AddComponent<RewardModelProxy>() };
            IAPRewardModel pack = Set(Pack("gems.big", 4.99f), "_rewards", rewards);
            Set(Set(Set(ui.AddComponent<IAPRewardsListView>(), "_currentOffer", pack), "rewardModelPool", pool), "maxRewardsToShow", 2);
            ui.SetActive(true);

            controller.Refresh();

            Assert.Equal("GemsPanel", prominent.PrefabInstance.name);
            Assert.Equal(rewards.Take(2), pool.pool.Select(o => (Object)o.GetComponent<RewardModelProxy>().Model));
        }

        static ProminentRewardPlaceholderView.RewardPrefabPair Pair(string rewardType, string prefab)
        {
            return new ProminentRewardPlaceholderView.RewardPrefabPair
            {
                rewardType = rewardType,
                prefab = new ZaltarexMenu.CommonPrefab { name = prefab, parameters = new ZaltarexMenu.CommonPrefab.Parameter[0] },
            };
        }

        [Fact]
        public void OnlyAPurchaseOfTheRunningOfferCountsAndOnlyAfterItsEndTimeDoesItExpire()
        {
            BootWithOffers();
            string running = Running;

            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage("offer.a"));
            GlobalMessagesHub.Instance.Dispatch(new SmartOfferTimerExpiredMessage());

            Assert.False(offers.DidBuyCurrentOffer);
            Assert.Equal(running, Running);
        }

        [Fact]
        public void AStageChangeDuringTheCooldownStartsNoOffer()
        {
            BootWithOffers(maxStage: 3);
            GameState.Instance.Stage = 4;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            EngineLoop.Step(3600f);
            GlobalMessagesHub.Instance.Dispatch(new SmartOfferTimerExpiredMessage());

            GameState.Instance.Stage = 5;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);
            Assert.Empty(set);
            Wait(60f);

            Assert.Single(set);
        }

        [Fact]
        public void TheFirstOfferMayComeFromTheFirstOfferTiersAndIsTheOneShownReportedAndStored()
        {
            BootWithOffers(start: false);
            Set(Set(offers, "firstOfferTiers", new[] { Tier(), Tier("g", "h") }), "chanceToGetAltFirstOffer", 1f);
            StartGame();

            Assert.Contains(Running, new[] { "offer.g", "offer.h" });
            for (int i = 0; i < 3; i++)
                Assert.Equal(Running, Asset<CurrentSmartOfferModel>().GetIapId());
            Assert.Equal(new[] { Running }, Reported("SmartOfferSelected"));
        }

        [Fact]
        public void RemoteConfigReplacesTheSpecialOfferLists()
        {
            Boot();
            Set(Asset<GameIAP>(), "products", new IAPModel[] { Pack("gems.small", 0.99f, 100) });
            StartGame();
            SpecialOffersModel special = Asset<SpecialOffersModel>();

            RemoteConfigManager.UpdateConfig("{\"economy\": {\"offers\": {"
                + "\"stage\": [{\"product\": \"gems.small\", \"discount\": 0.3, \"killer_pack\": true, \"duration\": 24, \"stage\": 10}],"
                + "\"boss\": [{\"product\": \"gems.small\", \"discount\": 0.5, \"duration\": 12, \"stage\": 20, \"interval\": 5}],"
                + "\"day\": [{\"product\": \"gems.small\", \"discount\": 0.2, \"duration\": 48, \"day\": 3}]}}}");

            SpecialOfferByStageModel stage = Assert.Single(special.StageOffers);
            Assert.Equal(10, stage.GetUnlockedAtStage());
            Assert.True(stage.IsKillerPack());
            Assert.Equal("30", stage.GetText(SpecialOfferModel.DISCOUNT_FACTOR_TEXT_INDEX));
            Assert.Equal("100", stage.GetText((int)IAPRewards.Gems));
            Assert.True(Assert.Single(special.BossOffers).IsUnlockedAtStage(25));
            Assert.Equal(48f, Assert.Single(special.DayOffers).GetDurationInHours());
            Assert.False(special.HasSpecialOffer());
        }

        [Fact]
        public void AnInvalidEntryKeepsTheListThatWasThere()
        {
            Boot();
            Set(Asset<GameIAP>(), "products", new IAPModel[] { Pack("gems.small", 0.99f, 100) });
            SpecialOfferByStageModel inspectorOffer = new SpecialOfferByStageModel();
            Set(Asset<SpecialOffersModel>(), "stageOffers", new[] { inspectorOffer });
            StartGame();
            SpecialOffersModel special = Asset<SpecialOffersModel>();

            RemoteConfigManager.UpdateConfig("{\"economy\": {\"offers\": {"
                + "\"stage\": [{\"product\": \"gems.small\", \"discount\": 0.3, \"duration\": 24, \"stage\": 10}, {\"product\": \"gems.huge\", \"discount\": 0.3, \"duration\": 24, \"stage\": 10}],"
                + "\"boss\": [{\"product\": \"gems.small\", \"discount\": 0.5, \"duration\": 12, \"stage\": 20, \"interval\": 0}],"
                + "\"day\": [{\"product\": \"gems.small\", \"discount\": 0, \"duration\": 48, \"day\": 3}, 7]}}}");

            Assert.Same(inspectorOffer, Assert.Single(special.StageOffers));
            Assert.Empty(special.BossOffers);
            Assert.Empty(special.DayOffers);
        }

        [Fact]
        public void APackGivesItsNameCountsValueAndPrice()
        {
            Boot();
            IAPRewardModel pack = Pack("gems.big", 4.99f, 12000);
            Set(Set(pack, "valueMultiplier", 3), "purchaseCountLimit", 5);
            Set(pack, "offerName", Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "defaultText", "Pile of Gems"));
            Set(pack, "equipmentLevelPercent", 0.5f);
            Set(Asset<EquipmentGenerator>(), "levelsPerStage", new MathsUtils.FloatRange { min = 1f, max = 3f });
            Set(Asset<GameIAP>(), "products", new IAPModel[] { pack });
            StartGame();
            GameState.Instance.MaxStage = 10;
            GameState.Instance.BoughtPacks.AddRange(new[] { "gems.big", "gems.other", "gems.big" });

            Assert.Equal("Pile of Gems", pack.GetText((int)IAPTexts.Name));
            Assert.Equal("12,000", pack.GetText((int)IAPRewards.Gems));
            Assert.Equal("3", pack.GetText((int)IAPTexts.ValueMultiplier));
            Assert.Equal(new[] { "2", "5", "3" }, new[] { IAPTexts.PurchaseCount, IAPTexts.TotalCount, IAPTexts.RemainingCount }.Select(t => pack.GetText((int)t)));
            Assert.Equal("$4.99", pack.GetText((int)IAPRewards.Equipment));
            Assert.Equal(20, pack.GetEquipmentLevel());
            Assert.True(pack.CanPurchase());
        }

        [Fact]
        public void ALargerPackShowsHowMuchMoreValueItGives()
        {
            BootAndStart();
            GemsPackValueDiscountTextModel discount = new GameObject("discount").AddComponent<GemsPackValueDiscountTextModel>();
            Set(Set(discount, "basePack", Pack("gems.small", 1f, 100)), "largerPack", Pack("gems.big", 5f, 600));

            Assert.Equal("17", discount.GetText());
        }

        [Fact]
        public void AnEventOfferTellsTheTimeLeftOfItsEventAndShowsItsPack()
        {
            Boot();
            ScheduledSpecialEventModel halloween = Set(ScriptableObject.CreateInstance<ScheduledSpecialEventModel>(), "endTime", (int)RealUtcTime.RealTime + 7200);
            Set(Set(Asset<EventSmartOfferModel>(), "scheduledSpecialEventModel", halloween), "eventOfferModel", Pack("event.pumpkin", 2.99f, 500));
            StartGame();
            EventSmartOfferModel offer = Asset<EventSmartOfferModel>();

            Assert.InRange(offer.GetTimeInSeconds(), 7190, 7200);
            Assert.Equal("event.pumpkin", offer.GetIapId());
            Assert.Equal("500", offer.GetText((int)IAPRewards.Gems));
        }

        [Fact]
        public void TheEventPrizesBadgeShowsWhetherTheEventsSetPrizesWereClaimed()
        {
            BootAndStart();
            ScheduledSpecialEventModel halloween = Set(ScriptableObject.CreateInstance<ScheduledSpecialEventModel>(), "eventName", "Halloween");
            DrawIfClaimedEventSetPrizes claimed = Set(new GameObject("badge").AddComponent<DrawIfClaimedEventSetPrizes>(), "eventModel", halloween);
            Assert.False(claimed.ShouldDraw());

            GameState.Instance.ClaimedRewardEvents.Add("Halloween");

            Assert.True(claimed.ShouldDraw());
        }
    }
}
