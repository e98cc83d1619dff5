/*
 * Checks the smart offer flow and the store models on a booted game. It covers how a player's
 * offer tier comes from country, install source and visits, and how an offer is started, reported,
 * bought, expired and replaced after a cooldown. It also covers how the offer views and badges
 * read the offer. Tests change assets or GameState between Boot and StartGame when a setting must
 * be in place at start. They then dispatch messages on GlobalMessagesHub and step time with
 * EngineLoop.Step and Wait. Results come from SmartOffersModel, GameState, messages captured with
 * Record and the analytics in Answers.RecordedEvents. The last tests cover remote-config special
 * offers, pack and event texts, and an event badge.
 */
using System;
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
        SmartOffersModel offers;

        public OfferTests()
        {
            // RecordedEvents is reached through the Answers type rather than an instance, so it is
            // cleared for each test and Reported sees only that test's events.
            Answers.RecordedEvents.Clear();
        }

        public override void Dispose()
        {
            // Clears the country override a test may set, so later tests get the sign-in's default
            // country again.
            Environment.SetEnvironmentVariable("PLAYFAB_COUNTRY_CODE", null);
            base.Dispose();
        }

        /// <summary>Starts from a fresh save; the sign-in gives the country (US unless a test sets another).</summary>
        void BootWithOffers(bool start = true)
        {
            Boot();
            // offers is read before StartGame, so tests that pass start: false can change its
            // fields first.
            offers = Asset<SmartOffersModel>();
            if (start)
                StartGame();
        }

        /// <summary>Smart offers unlocked at stage 5, a player who reached stage 3.</summary>
        void BootWithOffersUnlockedAtStage5()
        {
            BootWithOffers(start: false);
            // Replaces the unlock list with a single entry, so the smart offer unlock is the only
            // one configured.
            Set(Asset<GameFeaturesUnlockModel>(), "features",
                new[] { new GameFeaturesUnlockModel.FeatureUnlockStage { feature = IntParam.SmartOfferUnlockedAtStage, stage = 5 } });
            // Set before StartGame so the game starts with the player below the unlock stage.
            GameState.Instance.MaxStage = 3;
            StartGame();
        }

        static SmartOffersModel.OfferTier Tier(params string[] ids)
        {
            // Each offer is a new IAPRewardModel with iapId "offer." plus its id and Gems as its
            // prominent reward; Tier() with no ids gives an empty tier.
            return new SmartOffersModel.OfferTier { offers = ids.Select(id => (Object)Set(Set(ScriptableObject.CreateInstance<IAPRewardModel>(), "iapId", "offer." + id), "prominentRewardType", "Gems")).ToArray() };
        }

        string Running => GameState.Instance.CurrentOffer;

        /// <summary>Lets the running offer's hour (its end runs a whole second after it) and the cooldown after it pass.</summary>
        void LetTheOfferExpire()
        {
            // 3601 seconds covers the one-hour offer and the extra second its end is scheduled
            // after. The assert confirms the offer is cleared before the 60-second cooldown
            // passes.
            EngineLoop.Step(3601f);
            Assert.False(offers.IsCurrentOfferSet);
            Wait(60f);
        }

        static List<string> Reported(string eventName)
        {
            // Keeps the events in order and reads each one's "Item" attribute, which is the offer
            // id in these tests.
            return Answers.RecordedEvents.Where(e => e.Key == eventName).Select(e => (string)e.Value["Item"]).ToList();
        }

        [Fact]
        public void AFreshSaveSignsInAndStartsAnOfferOfItsCountrysTier()
        {
            Boot();
            // Recording starts before StartGame so the sign-in, conversion data, tier choice and
            // offer start at startup are all captured.
            List<LoggedInToPlayFabMessage> logins = Record<LoggedInToPlayFabMessage>();
            List<ConversionDataReceivedMessage> conversions = Record<ConversionDataReceivedMessage>();
            List<PlayerOfferTierSetMessage> tiers = Record<PlayerOfferTierSetMessage>();
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            StartGame();
            offers = Asset<SmartOffersModel>();

            Assert.Single(logins);
            Assert.Equal("US", GameState.Instance.CountryCode);
            // A fresh save has no attribution, so the conversion message's media source is null
            // and the US default gives tier 2.
            Assert.Null(Assert.Single(conversions).mediaSource);
            Assert.Equal(2, Assert.Single(tiers).OfferTier);
            Assert.Contains(Running, new[] { "offer.tier2.gems", "offer.tier2.chest" });
            Assert.Equal(Running, Asset<CurrentSmartOfferModel>().GetIapId());
            Assert.Equal(new[] { Running }, Reported("SmartOfferSelected"));
            Assert.Equal(offers.OfferEndTime, Assert.Single(set).EndTime);
            // The new offer has about an hour left, with one second allowed for the time passed
            // since it started.
            Assert.InRange(Asset<CurrentSmartOfferModel>().GetTimeInSeconds(), 3599, 3600);
        }

        [Fact]
        public void TheStoreKnowsThePacksAndTheSmartOffersAtTheirPrices()
        {
            BootWithOffers();

            Assert.Equal("$0.99", IAP.GetLocalizedPriceString("gems.small"));
            Assert.Equal("$2.99", IAP.GetLocalizedPriceString("event.winter"));
            Assert.Equal("$2.99", IAP.GetLocalizedPriceString("offer.tier1.chest"));
            Assert.Equal("$9.99", IAP.GetLocalizedPriceString("offer.tier2.gems"));
            Assert.False(IAP.IsDefined("offer.unknown"));
        }

        [Fact]
        public void TheInstallSourcesTableDecidesBeforeTheCountrysDefault()
        {
            BootWithOffers(start: false);
            // Set before StartGame so the conversion data carries the Facebook source, and the
            // install source table gives tier 1 instead of the US default of 2.
            AppsFlyerTrackerCallbacks.mediaSource = PlayerSegmentationModel.FACEBOOK_MEDIA_SOURCE;
            StartGame();

            Assert.Equal("Facebook Ads", GameState.Instance.MediaSource);
            Assert.Equal(1, offers.CurrentOfferTier);
            Assert.Contains(Running, new[] { "offer.tier1.gems", "offer.tier1.chest" });
        }

        [Fact]
        public void OnALaterVisitWithoutAttributionTheDefaultTableDecides()
        {
            BootWithOffers(start: false);
            // A later daily visit without attribution is reported as NoAppsFlyerData, and the
            // default table still gives tier 2.
            GameState.Instance.DailyVisitsNumber = 2;
            StartGame();

            Assert.Equal(2, offers.CurrentOfferTier);
            Assert.Contains(Answers.RecordedEvents, e => e.Key == "NoAppsFlyerData");
        }

        [Fact]
        public void WithoutACountryTheTierWaitsForTheLoginAndACountryInNoTableKeepsTheDefault()
        {
            // An empty country from sign-in leaves tier 0. The country set afterwards is used once
            // the login and conversion messages arrive, and FR, in no table, gets the default tier
            // 1.
            Environment.SetEnvironmentVariable("PLAYFAB_COUNTRY_CODE", "");
            BootWithOffers();
            List<PlayerOfferTierSetMessage> tiers = Record<PlayerOfferTierSetMessage>();
            Assert.Equal(0, offers.CurrentOfferTier);

            GameState.Instance.CountryCode = "FR";
            GlobalMessagesHub.Instance.Dispatch(new LoggedInToPlayFabMessage());
            GlobalMessagesHub.Instance.Dispatch(new ConversionDataReceivedMessage(null, null));

            Assert.Equal(1, Assert.Single(tiers).OfferTier);
            Assert.Equal(1, offers.CurrentOfferTier);
        }

        [Fact]
        public void TheFirstOfferWaitsForTheStageThatUnlocksIt()
        {
            BootWithOffersUnlockedAtStage5();
            Assert.Equal(2, offers.CurrentOfferTier);
            Assert.False(offers.IsCurrentOfferSet);

            // The tier is chosen at start, but no offer runs until a stage change message is
            // handled.
            GameState.Instance.Stage = 4;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);

            Assert.Contains(Running, new[] { "offer.tier2.gems", "offer.tier2.chest" });
        }

        [Fact]
        public void AnExpiredOfferIsReplacedByTheNextOfTheTierAfterTheCooldown()
        {
            BootWithOffers();
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            string first = Running;

            LetTheOfferExpire();

            // Tier 2 holds two offers and the replacement is the one not shown first. Only one set
            // message is captured because recording began after the first offer started.
            Assert.Equal(first == "offer.tier2.gems" ? "offer.tier2.chest" : "offer.tier2.gems", Running);
            Assert.Single(set);
            Assert.Equal(2, offers.OffersOfferedInTier);
            Assert.Equal(Running, Asset<CurrentSmartOfferModel>().GetIapId());
        }

        [Fact]
        public void TooManyUnboughtOffersMoveThePlayerDownATier()
        {
            BootWithOffers();
            // Two offers expiring unbought drop the player from tier 2 to tier 1, restart the
            // tier's count at 0, and start and report a tier-1 offer.
            LetTheOfferExpire();
            LetTheOfferExpire();

            Assert.Equal(1, offers.CurrentOfferTier);
            Assert.Equal(0, offers.OffersOfferedInTier);
            Assert.Contains(Running, new[] { "offer.tier1.gems", "offer.tier1.chest" });
            Assert.Equal(Running, Reported("SmartOfferSelected").Last());
        }

        [Fact]
        public void BuyingTheRunningOfferMarksItBoughtAndTheNextOfferIsATierUp()
        {
            // DE starts at tier 1, so the purchase can be seen moving the next offer up to tier 2.
            Environment.SetEnvironmentVariable("PLAYFAB_COUNTRY_CODE", "DE");
            BootWithOffers();
            List<SmartOfferPurchasedMessage> purchased = Record<SmartOfferPurchasedMessage>();
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            Assert.Equal(1, offers.CurrentOfferTier);

            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage(Running));

            Assert.Single(purchased);
            Assert.True(offers.DidBuyCurrentOffer);
            // The bought offer is reported as purchased under the same id it was reported as
            // selected with.
            Assert.Equal(Reported("SmartOfferSelected"), Reported("SmartOfferPurchased"));
            LetTheOfferExpire();
            Assert.Single(set);
            Assert.Equal(2, offers.CurrentOfferTier);
            Assert.Contains(Running, new[] { "offer.tier2.gems", "offer.tier2.chest" });
            Assert.False(offers.DidBuyCurrentOffer);
        }

        [Fact]
        public void ARunningOfferResumesAfterARestartUntilItsEnd()
        {
            BootWithOffers();
            string running = Running;
            double endTime = offers.OfferEndTime;
            // After the loop is reset, the second boot must resume the running offer with the same
            // id and end time, with no second SmartOfferSelected report.
            EngineLoop.Reset();

            BootWithOffers();

            Assert.Equal(running, Running);
            Assert.Equal(endTime, offers.OfferEndTime);
            Assert.Equal(running, Asset<CurrentSmartOfferModel>().GetIapId());
            Assert.Single(Reported("SmartOfferSelected"));
            LetTheOfferExpire();
            Assert.NotEqual(running, Running);
        }

        [Fact]
        public void EachShowingOfTheUnboughtOfferIsReportedOnce()
        {
            BootWithOffers();

            // There are four showings, one of them after the purchase, and only two SmartOfferView
            // reports of the running offer are expected.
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

            // Hiding ShopTab marks the offer seen: the badge given that message stops drawing, and
            // so does a later check made without one.
            Assert.False(unseen.ShouldDraw(new RootUIHiddenMessage("ShopTab")));
            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage(Running));

            Assert.False(unseen.ShouldDraw());
            Assert.True(bought.ShouldDraw());
        }

        [Fact]
        public void TheOfferViewsShowTheRunningOffersProminentRewardAndThePacksRewards()
        {
            BootWithOffers();
            // Registers the two panels the prominent view can load by name.
            Resources.Register("Gui/GemsPanel", new GameObject("GemsPanel"));
            Resources.Register("Gui/ChestPanel", new GameObject("ChestPanel"));
            GameObject ui = new GameObject("offer");
            // The object stays inactive while Set fills the views' fields, and is activated only
            // when they are complete.
            ui.SetActive(false);
            UIController controller = ui.AddComponent<UIController>();
            ProminentRewardPlaceholderView prominent = Set(ui.AddComponent<ProminentRewardPlaceholderView>(), "shouldLoadPrefabOnDraw", true);
            // Maps reward types to panels, so a running gems offer must load GemsPanel and the
            // other tier-2 offer ChestPanel.
            Set(prominent, "_rewardPrefabPair", new[] { Pair("ChestMedium", "ChestPanel"), Pair("Gems", "GemsPanel") });
            Set(prominent, "_currentSmartOfferModel", Asset<CurrentSmartOfferModel>());
            GameObject entry = new GameObject("reward");
            entry.AddComponent<RewardModelProxy>();
            entry.AddComponent<UIController>();
            GameObjectPool pool = Set(ui.AddComponent<GameObjectPool>(), "prefab", entry);
            Object[] rewards = { new GameObject("gems").AddComponent<RewardModelProxy>(), new GameObject("chest").AddComponent<RewardModelProxy>(), new GameObject("hero").AddComponent<RewardModelProxy>() };
            // The pack has three rewards but maxRewardsToShow is 2, so the list must show the
            // first two, in order.
            IAPRewardModel pack = Set(Resources.Load<IAPRewardModel>("BigGemsPack"), "_rewards", rewards);
            Set(Set(Set(ui.AddComponent<IAPRewardsListView>(), "_currentOffer", pack), "rewardModelPool", pool), "maxRewardsToShow", 2);
            ui.SetActive(true);

            controller.Refresh();

            Assert.Equal(Running == "offer.tier2.gems" ? "GemsPanel" : "ChestPanel", prominent.PrefabInstance.name);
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

            // A purchase of a different product and an expiry message before the end time both
            // leave the running offer unbought and in place.
            GlobalMessagesHub.Instance.Dispatch(new IAPPurchasedMessage("gems.small"));
            GlobalMessagesHub.Instance.Dispatch(new SmartOfferTimerExpiredMessage());

            Assert.False(offers.DidBuyCurrentOffer);
            Assert.Equal(running, Running);
        }

        [Fact]
        public void AStageChangeDuringTheCooldownStartsNoOffer()
        {
            BootWithOffersUnlockedAtStage5();
            GameState.Instance.Stage = 4;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);
            // Recording starts after the first offer, and the step expires that offer. The stage
            // change to 5 during the 60-second cooldown must start nothing, and the end of the
            // cooldown starts exactly one offer.
            List<SmartOfferSetMessage> set = Record<SmartOfferSetMessage>();
            EngineLoop.Step(3601f);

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
            // chanceToGetAltFirstOffer 1 makes the alternative first offer certain; the first
            // alternative tier is empty and the second holds offers g and h.
            Set(Set(offers, "firstOfferTiers", new[] { Tier(), Tier("g", "h") }), "chanceToGetAltFirstOffer", 1f);
            StartGame();

            Assert.Contains(Running, new[] { "offer.g", "offer.h" });
            // Repeated reads give the same id, which is the one running and the one reported
            // exactly once.
            for (int i = 0; i < 3; i++)
                Assert.Equal(Running, Asset<CurrentSmartOfferModel>().GetIapId());
            Assert.Equal(new[] { Running }, Reported("SmartOfferSelected"));
        }

        [Fact]
        public void RemoteConfigReplacesTheSpecialOfferLists()
        {
            BootAndStart();
            SpecialOffersModel special = Asset<SpecialOffersModel>();

            // A discount of 0.3 is shown as "30". A boss offer from stage 20 with interval 5 is
            // unlocked at 25. No offer is active right after loading.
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
            SpecialOfferByStageModel inspectorOffer = new SpecialOfferByStageModel();
            Set(Asset<SpecialOffersModel>(), "stageOffers", new[] { inspectorOffer });
            StartGame();
            SpecialOffersModel special = Asset<SpecialOffersModel>();

            // The stage list's second entry, the boss list's zero interval and the day list's zero
            // discount and bare number make each list invalid. Each keeps its earlier content: the
            // inspector entry for stages and empty lists for the others.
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
            IAPRewardModel pack = Resources.Load<IAPRewardModel>("BigGemsPack");
            // Fixes the inputs the asserted texts and equipment level come from. Buying gems.big
            // twice among other packs gives a purchase count of 2 against a limit of 5, leaving 3.
            Set(Set(Set(pack, "valueMultiplier", 3), "purchaseCountLimit", 5), "equipmentLevelPercent", 0.5f);
            Set(Asset<EquipmentGenerator>(), "levelsPerStage", new MathsUtils.FloatRange { min = 1f, max = 3f });
            StartGame();
            GameState.Instance.MaxStage = 10;
            GameState.Instance.BoughtPacks.AddRange(new[] { "gems.big", "gems.other", "gems.big" });

            Assert.Equal("Pile of Gems", pack.GetText((int)IAPTexts.Name));
            Assert.Equal("600", pack.GetText((int)IAPRewards.Gems));
            Assert.Equal("3", pack.GetText((int)IAPTexts.ValueMultiplier));
            Assert.Equal(new[] { "2", "5", "3" }, new[] { IAPTexts.PurchaseCount, IAPTexts.TotalCount, IAPTexts.RemainingCount }.Select(t => pack.GetText((int)t)));
            // This pack's Equipment text slot holds its price.
            Assert.Equal("$4.99", pack.GetText((int)IAPRewards.Equipment));
            Assert.Equal(20, pack.GetEquipmentLevel());
            Assert.True(pack.CanPurchase());
        }

        [Fact]
        public void ALargerPackShowsHowMuchMoreValueItGives()
        {
            BootAndStart();
            GemsPackValueDiscountTextModel discount = new GameObject("discount").AddComponent<GemsPackValueDiscountTextModel>();
            // Compares the small and big gems packs; the shown value difference is "16".
            Set(Set(discount, "basePack", Resources.Load("SmallGemsPack")), "largerPack", Resources.Load("BigGemsPack"));

            Assert.Equal("16", discount.GetText());
        }

        [Fact]
        public void AnEventOfferTellsTheTimeLeftOfItsEventAndShowsItsPack()
        {
            BootAndStart();
            EventSmartOfferModel offer = Asset<EventSmartOfferModel>();

            // The time left is bounded by a fixed end timestamp minus the current real time, with
            // one second of slack for time passing between the reads.
            Assert.InRange(offer.GetTimeInSeconds(), 2145916800 - (int)RealUtcTime.RealTime - 1, 2145916800 - (int)RealUtcTime.RealTime);
            Assert.Equal("event.winter", offer.GetIapId());
            Assert.Equal("400", offer.GetText((int)IAPRewards.Gems));
            Assert.Equal("$2.99", offer.GetText((int)IAPRewards.Equipment));
        }

        [Fact]
        public void TheEventPrizesBadgeShowsWhetherTheEventsSetPrizesWereClaimed()
        {
            BootAndStart();
            // The badge draws only after "Winter" is added to ClaimedRewardEvents.
            DrawIfClaimedEventSetPrizes claimed = Set(new GameObject("badge").AddComponent<DrawIfClaimedEventSetPrizes>(), "eventModel", Resources.Load("WinterEvent"));
            Assert.False(claimed.ShouldDraw());

            GameState.Instance.ClaimedRewardEvents.Add("Winter");

            Assert.True(claimed.ShouldDraw());
        }
    }
}
