/*
 * Tests for the map screen, the hero's upgrades and skills, bulk purchase modes, the new-max-stage
 * canvas effect, menu music, the master's equipment, capacity tiers, large coin amounts and a
 * stage cheat. Each test boots through GameTestBase, sometimes after writing saved state. It then
 * builds its Unity objects inactive, fills their serialized fields with Set and activates them, so
 * the components start with their wiring in place. Persistence is checked by resetting the engine
 * loop and booting again. Arrow, Path, Marker, HeroButton, Effect and NextStage build the views
 * and stage steps that the map and effect tests share.
 */
using System.Collections.Generic;
using System.Linq;
using Product;
using Product.Garden;
using Product.Gameplay;
using Product.Map;
using Product.Settings;
using Product.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.Audio;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.UI.Messages;
using static Zaltarex.GameState;
using static Zaltarex.Utils.MathsUtils;

namespace Game.Tests
{
    public class MapHeroTests : GameTestBase
    {
        /// <summary>
        /// Shared across a test: the booted map model, the forest and caves segment assets, and the
        /// Archer hero asset.
        /// </summary>
        MapModel map;
        MapSegmentModel first, second;
        HeroSettings hero;

        /// <summary>
        /// Boots on the shipped map (ForestSegment, stages 0-50, and CavesSegment, 51-100), the player at
        /// stage 31 (index 30) and 61 the best.
        /// </summary>
        void BootWithMap()
        {
            Boot();
            // The stage is a zero-based index, and MaxStage 60 falls in the caves segment.
            GameState.Instance.Stage = 30;
            GameState.Instance.MaxStage = 60;
            StartGame();
            map = Asset<MapModel>();
            first = (MapSegmentModel)Resources.Load("ForestSegment");
            second = (MapSegmentModel)Resources.Load("CavesSegment");
        }

        /// <summary>
        /// Boots with the shipped first hero, Archer: its levels cost 10 coins each, its two skills open
        /// at levels 5 and 25 for twice and three times the price of that level; levels 10 and 25
        /// double and triple its damage (config/Hero Dmg.csv). The bulk mode button cycles x1, x10,
        /// x100, MAX.
        /// </summary>
        void BootWithHero(uint coins, uint level = 0)
        {
            Boot();
            GameState.Instance.Coins = coins;
            // Level 0 adds no saved level, so the hero starts unlevelled.
            if (level > 0)
                GameState.Instance.HeroLevels.Add(level);
            StartGame();
            hero = (HeroSettings)Resources.Load("Archer");
        }

        [Fact]
        public void TheArrowsAskForTheNeighbouringSegmentsAndShowWhereThereIsOne()
        {
            BootWithMap();
            List<LoadMapSegmentMessage> loads = Record<LoadMapSegmentMessage>();
            Assert.Same(first, map.CurrentSegmentModel);

            // From the forest, the next arrow asks for the caves segment. After the current
            // segment is switched to caves, the previous arrow asks for the forest.
            Tap(ScriptableObject.CreateInstance<ShowNextMapMessageGenerator>());
            map.CurrentSegmentModel = second;
            Tap(ScriptableObject.CreateInstance<ShowPreviousMapMessageGenerator>());

            Assert.Equal(new IMapSegmentModel[] { second, first }, loads.Select(load => load.MapModel));
            // The next arrow shows only where a later segment exists and is unlocked, and the
            // previous arrow shows only off the first segment.
            Assert.True(Arrow<DrawIfUnlockedNextMapSegment>(first).ShouldDraw());
            Assert.False(Arrow<DrawIfUnlockedNextMapSegment>(second).ShouldDraw());
            Assert.False(Arrow<DrawIfNotFirstMapSegment>(first).ShouldDraw());
            Assert.True(Arrow<DrawIfNotFirstMapSegment>(second).ShouldDraw());
        }

        [Fact]
        public void MarkersStandOnTheWaypointsOfTheirStagesAndHideOffTheLoadedSegment()
        {
            BootWithMap();
            GameState.Instance.LastPrestigeStage = 19;
            // Markers are placed on the waypoints of this forest path, which runs from stage 50 at
            // y 0 down by 5 stages per 10 units.
            map.CurrentMapPathModel = Path(first);

            RectTransform current = Marker(ScriptableObject.CreateInstance<CurrentStageModel>());
            RectTransform best = Marker(ScriptableObject.CreateInstance<EffectiveMaxStageModel>());
            RectTransform lastPrestige = Marker(ScriptableObject.CreateInstance<LastPrestigeStageModel>());

            // The current marker sits at y 40, the fourth waypoint (stage 50 - 20 = 30). The
            // last-prestige marker sits at y 60, the sixth (stage 20). The best stage index, 60,
            // is in the caves segment, so its marker is hidden on the forest path.
            Assert.Equal(new Vector2(0f, 40f), current.anchoredPosition);
            Assert.False(best.gameObject.activeSelf);
            Assert.Equal(new Vector2(0f, 60f), lastPrestige.anchoredPosition);
        }

        [Fact]
        public void AnUpgradeBuysTheBulkAmountOfLevelsAndReachesADamageMultiplierLevel()
        {
            BootWithHero(coins: 50);
            List<BlobHeroUpgradedMessage> upgraded = Record<BlobHeroUpgradedMessage>();
            List<BlobHeroDamageMultiplierLevelReachedMessage> reached = Record<BlobHeroDamageMultiplierLevelReachedMessage>();
            RequestUpgradeHeroMessageGenerator button = HeroButton<RequestUpgradeHeroMessageGenerator>();
            // One tap moves the bulk mode from x1 to x10, ten levels for 100 coins, which the 50
            // coins cannot pay.
            Tap(ScriptableObject.CreateInstance<RequestChangeBulkPurchaseModeMessageGenerator>());
            Tap(button);
            Assert.Empty(reached);
            GameState.Instance.Coins = 150;

            // With 150 coins, the first tap buys ten levels for 100 and leaves 50. The second tap
            // cannot pay for ten more. Only one upgrade message goes out in all.
            Tap(button);
            Tap(button);

            Assert.Equal(10, hero.CurrentLevel);
            Assert.Equal(50, CurrencyManager.GetBalance(Currency.Coins));
            Assert.Equal(0, Assert.Single(upgraded).HeroOrder);
            Assert.Equal(0, Assert.Single(reached).HeroOrder);
            // Level 10 is the double-damage level. It becomes the current multiplier level, and 25
            // is next.
            Assert.Equal(2f, hero.HeroNextDmgMultiplier);
            Assert.Equal((10, 25), (hero.CurrentHeroDmgMultiplierLvl, hero.NextHeroDmgMultiplierLvl));
            // Booting again reads the save and shows level 10 was stored.
            EngineLoop.Reset();
            Boot();
            Assert.Equal(10u, GameState.Instance.HeroLevels[0]);
        }

        [Fact]
        public void AHeroBuysItsNextSkillWhenItHasItsLevelAndTheCoins()
        {
            BootWithHero(coins: 55, level: 5);
            List<BlobHeroSkillPurchasedMessage> bought = Record<BlobHeroSkillPurchasedMessage>();
            RequestPurchaseHeroSkillMessageGenerator button = HeroButton<RequestPurchaseHeroSkillMessageGenerator>();
            // At level 5 the first skill is open, priced at twice level 5's 10 coins, so 20.
            Assert.True(hero.GetSkill(0).CanBuy);

            Tap(button);
            // The first tap buys skill 0, leaving 55 - 20 = 35 coins. The second does nothing,
            // because skill 1 needs level 25.
            Tap(button);

            Assert.Equal(0, Assert.Single(bought).HeroOrder);
            Assert.Equal(1, HeroesSkillsSettings.Instance.GetNextSkillIndexToBuy(0));
            Assert.Equal(35, CurrencyManager.GetBalance(Currency.Coins));
            Assert.False(hero.GetSkill(1).CanBuy);
            EngineLoop.Reset();
            Boot();
            Assert.Equal(1u, GameState.Instance.NextHeroSkillToBuy[0]);
        }

        [Fact]
        public void TheBulkModeCyclesItsTextsFollowMaxBuysWhatTheCoinsPayForAndTheModeIsKept()
        {
            BootWithHero(coins: 35);
            List<ChangedBulkPurchaseModeMessage> changed = Record<ChangedBulkPurchaseModeMessage>();
            BulkPurchaseModeModel mode = Asset<BulkPurchaseModeModel>();
            // The texts are the previous, current and next mode, starting from x1.
            Assert.Equal(new[] { "MAX", "x1", "x10" }, Texts(mode));

            for (int i = 0; i < 3; i++)
                Tap(ScriptableObject.CreateInstance<RequestChangeBulkPurchaseModeMessageGenerator>());

            Assert.Equal(new[] { "x100", "MAX", "x1" }, Texts(mode));
            Assert.Equal(3, changed.Count);
            Tap(HeroButton<RequestUpgradeHeroMessageGenerator>());
            // MAX buys as many levels as the coins pay for: 35 coins buy 3 levels at 10 each,
            // leaving 5.
            Assert.Equal((3, 5), (hero.CurrentLevel, CurrencyManager.GetBalance(Currency.Coins)));
            EngineLoop.Reset();
            BootWithHero(coins: 5);
            // After a restart MAX is still the current mode. With 5 coins, less than a level
            // costs, the hero still reports 1 upgrade to buy.
            Assert.Equal("MAX", Asset<BulkPurchaseModeModel>().GetText(1));
            Assert.Equal(1, hero.UpgradesToBuy);
        }

        [Fact]
        public void PassingTheBestStageAfterAPrestigePlaysTheNewMaxStageEffectOnce()
        {
            Boot();
            GameState.Instance.TimesPrestiged = 1;
            // Stage and best stage are both 10 after one prestige, so the first NextStage passes
            // the best.
            GameState.Instance.Stage = GameState.Instance.MaxStage = 10;
            StartGame();
            GameObject effect = Effect(new IntRange { min = 0, max = 100 });
            List<PlayCanvasEffectMessage> played = Record<PlayCanvasEffectMessage>();

            // NextStage dispatches before it raises MaxStage, so both steps put the stage above
            // the best when the message goes out. Only one play is still expected.
            NextStage();
            NextStage();

            Assert.Equal(CanvasEffectsTypes.NewMaxStage, Assert.Single(played).CanvasEffect);
            Assert.True(effect.activeSelf);
        }

        [Fact]
        public void TheNewMaxStageEffectNeedsAPrestigeAndAStageInItsRange()
        {
            BootAndStart();
            // The effect is limited to stage indices 20-30, and the booted stage is outside that
            // range.
            GameObject effect = Effect(new IntRange { min = 20, max = 30 });
            List<PlayCanvasEffectMessage> played = Record<PlayCanvasEffectMessage>();

            // Without a prestige nothing plays.
            NextStage();
            Assert.Empty(played);
            GameState.Instance.TimesPrestiged = 1;
            NextStage();

            // After a prestige the effect message goes out, but the effect object stays hidden
            // because the stage is outside its range.
            Assert.Single(played);
            Assert.False(effect.activeSelf);
        }

        [Fact]
        public void AMenuWithItsOwnMusicCrossfadesToIt()
        {
            BootAndStart();
            AudioSource[] channels = AudioManager.MusicSources;
            // Channel 0 plays the "Normal" clip at full volume, and channel 1 is silent.
            Assert.Equal(("Normal", 1f, 0f), (channels[0].clip.name, channels[0].volume, channels[1].volume));

            UIManager.instance.ToggleMenu("GoopGardenMenu", null, false);
            Wait(1f);
            // Halfway through the fade, channel 0 is at 0.5 and channel 1 at 0.4, half of its 0.8
            // target.
            Assert.Equal(0.5f, channels[0].volume, 3);
            Assert.Equal(0.4f, channels[1].volume, 3);
            Wait(1.1f);
            GlobalMessagesHub.Instance.Dispatch(new RootUIShownMessage("GoopGardenMenu"));

            // By the end, the garden clip plays on channel 1 at 0.8 and channel 0 is silent.
            Assert.Equal(("Garden", 0f, 0.8f), (channels[1].clip.name, channels[0].volume, channels[1].volume));
            Assert.True(channels[1].isPlaying);
        }

        [Fact]
        public void TheMasterWearsItsEquippedItemsAndDressesAgainWhenTheyChange()
        {
            Boot();
            GameState.Equipment capeRecord = new GameState.Equipment { Type = EquipmentType.Cape, Key = "RedCape" };
            // The sword is owned and equipped. The cape is owned but not equipped, and no helmet
            // is owned.
            GameState.Instance.OwnedEquipment.Add(new GameState.Equipment { Type = EquipmentType.Weapon, Key = "IronSword", Equipped = true });
            GameState.Instance.OwnedEquipment.Add(capeRecord);
            StartGame();
            GameObject master = new GameObject("master");
            master.AddComponent<DressedMasterBlob>();
            SkeletonAttachmentsUtility skeleton = master.GetComponent<SkeletonAttachmentsUtility>();
            Wait(0.2f);

            // An equipped item sets its attachment. An owned slot with nothing equipped holds
            // null, and a slot with nothing owned has no key at all.
            Assert.Equal("iron_sword", skeleton.Attachments["Weapon"]);
            Assert.Null(skeleton.Attachments["Cape"]);
            Assert.False(skeleton.Attachments.ContainsKey("Helmet"));
            capeRecord.Equipped = true;
            // Turning the object off and on makes it dress again from the changed records.
            master.SetActive(false);
            master.SetActive(true);
            Assert.Equal("red_cape", skeleton.Attachments["Cape"]);
            capeRecord.Equipped = false;
            master.SetActive(false);
            master.SetActive(true);
            Assert.Null(skeleton.Attachments["Cape"]);
        }

        [Fact]
        public void BuyingCapacityGivesTheOfferedTierAndOffersTheNextAndEquipmentMessagesGoOut()
        {
            BootAndStart();
            NextEquipmentCapacityTierModel tier = Asset<NextEquipmentCapacityTierModel>();
            List<EquipmentCapacityIncreasedMessage> increased = Record<EquipmentCapacityIncreasedMessage>();
            List<EquipmentLockChangedMessage> locks = Record<EquipmentLockChangedMessage>();
            List<EquipmentSoldMessage> sold = Record<EquipmentSoldMessage>();
            Product.Settings.Equipment item = ScriptableObject.CreateInstance<Product.Settings.Equipment>();
            // The offered tier shows 30, 50 and 20, and costs 50 gems under the item id
            // Capacity30.
            Assert.Equal(new[] { "30", "50", "20" }, new[] { tier.GetText(0), tier.GetText(1), tier.GetText(2) });
            Assert.Equal((50, Currency.Gems, "Capacity30"), (tier.GetPrice(), tier.GetCurrency(), tier.ItemId));

            GlobalMessagesHub.Instance.Dispatch(tier.GenerateRequestGrantPurchaseMessage());
            // Granting the purchase sets capacity to 30 and moves the offer on to Capacity40.
            Assert.Equal((30u, "Capacity40"), (GameState.Instance.EquipmentCapacity, tier.ItemId));
            // The lock and sell generators each send one message. The lock message carries the
            // item, and the sell message is the shared instance.
            Tap(Set(ScriptableObject.CreateInstance<EquipmentLockChangedMessageGenerator>(), "equipment", item));
            Tap(ScriptableObject.CreateInstance<EquipmentSoldMessageGenerator>());
            Assert.Single(increased);
            Assert.Same(item, Assert.Single(locks).equipment);
            Assert.Same(EquipmentSoldMessage.instance, Assert.Single(sold));

            // A restart offers the tier after the saved capacity.
            EngineLoop.Reset();
            BootAndStart();
            Assert.Equal("Capacity40", Asset<NextEquipmentCapacityTierModel>().ItemId);
            Tap(ScriptableObject.CreateInstance<RequestIncreaseEquipmentCapacityMessageGenerator>());
            Assert.Equal(40u, GameState.Instance.EquipmentCapacity);
        }

        [Fact]
        public void CoinsPastUintRangeAreKeptAsAPairAndSpentAsABigAmount()
        {
            BootAndStart();
            for (int i = 0; i < 3; i++)
                CurrencyManager.EarnAmount(Currency.Coins, int.MaxValue);
            GameState state = GameState.Instance;

            Assert.Equal((6442450u, 1u), (state.Coins, state.CoinsMille));
            // The plain int balance is reported as int.MaxValue even though more is held.
            Assert.Equal(int.MaxValue, CurrencyManager.GetBalance(Currency.Coins));
            // Spending one more than the big balance is refused. The next spend succeeds and moves
            // the spent amount into the TotalCoinsSpent pair.
            Assert.False(GameCurrencyManager.SpendBigIntAmount(Currency.Coins, CurrencyManager.GetBigIntBalance(Currency.Coins) + 1));
            Assert.True(GameCurrencyManager.SpendBigIntAmount(Currency.Coins, 6442449999));
            Assert.Equal((1u, 0u), (state.Coins, state.CoinsMille));
            Assert.Equal((6442449u, 1u), (state.TotalCoinsSpent, state.TotalCoinsSpentMille));
        }

        [Fact]
        public void DamageMultiplierLevelsStartFromTheSavedLevel()
        {
            BootWithHero(coins: 0, level: 12);

            // A saved level of 12 lies between the multiplier levels 10 and 25, so those are
            // current and next from the start.
            Assert.Equal((10, 25), (hero.CurrentHeroDmgMultiplierLvl, hero.NextHeroDmgMultiplierLvl));
        }

        [Fact]
        public void OpeningTheMapLoadsTheSegmentOfTheStageAndBrowsingLoadsAnother()
        {
            BootWithMap();
            // With the best stage at 42, loot and features on stages above it show as hidden.
            GameState.Instance.MaxStage = 42;
            Sprite feature = new Sprite();
            MapSettingsModel settings = Asset<MapSettingsModel>();
            Set(settings, "features", new[] { new MapSettingsModel.FeatureStage { stage = 50, sprite = feature }, new MapSettingsModel.FeatureStage { stage = 20, sprite = feature } });
            Set(Asset<EquipmentDropSettings>(), "dropStages", new[] { 45, 40 });
            Set(Asset<SkillPointDropSettings>(), "dropStages", new[] { 35 });
            // Both paths are registered as prefabs, so the loader can load either segment.
            Path(first, true); Path(second, true);
            GameObject popup = new GameObject("map"); popup.SetActive(false);
            UIController controller = popup.AddComponent<UIController>();
            GameObject container = new GameObject("container"); container.transform.SetParent(popup.transform);
            // The container already holds a child, and the loaded path is expected to become child
            // 0 ahead of it.
            new GameObject("other").transform.SetParent(container.transform);
            GameObject scroll = new GameObject("scroll", typeof(RectTransform)); scroll.transform.SetParent(popup.transform);
            RectTransform content = (RectTransform)new GameObject("content", typeof(RectTransform)).transform;
            scroll.AddComponent<ScrollRect>().content = content;
            MapLoaderView loader = popup.AddComponent<MapLoaderView>();
            // Set returns the component, which lets the three fields be filled in one chain.
            Set(Set(Set(loader, "mapContainer", container.transform), "mapModel", map), "gardenModel", Asset<GoopGardenModel>());
            popup.SetActive(true);
            var initialized = Record<MapViewInitializedMessage>();
            var closes = Record<CloseMapMessage>();

            controller.Refresh();

            Transform path = container.transform.GetChild(0);
            Assert.Equal("ForestMapPath", path.name);
            Sprite[] icons = path.GetComponentsInChildren<WaypointView>().Select(w => w.GetComponent<Image>().sprite).ToArray();
            Sprite dot = settings.DefaultWaypointSprite;
            // The first eight waypoints are stages 50 to 15. 50 is a feature above 42, so hidden;
            // 45 is equipment above 42, so hidden loot; 40 is equipment; 35 is a skill point; 30
            // and 25 are plain dots; 20 is the feature; 15 is a dot.
            Assert.Equal(new[] { settings.HiddenFeatureSprite, settings.HiddenLootSprite, settings.EquipmentSprite, settings.SkillPointSprite, dot, dot, feature, dot }, icons.Take(8));
            // The scroll pivot is 31/50, stage 31 of the 50-stage segment.
            Assert.Equal(31f / 50f, content.pivot.y, 3);
            Assert.Single(initialized);

            Tap(ScriptableObject.CreateInstance<ShowNextMapMessageGenerator>());
            // Loading another segment first asks the open map to close. The caves path replaces
            // the forest path only after the closed message and a step.
            controller.Refresh(new LoadMapSegmentMessage(second));
            Assert.Single(closes);
            controller.Refresh(MapClosedMessage.instance);
            EngineLoop.Step(0.1f);
            Assert.Equal("CavesMapPath", container.transform.GetChild(0).name);
            Assert.Same(second, map.CurrentSegmentModel);
        }

        [Fact]
        public void TheGardenBossCheatJumpsToItsStageWithTheIntroTutorialsShown()
        {
            BootAndStart();
            List<StageChangedMessage> changed = Record<StageChangedMessage>();

            new GameObject("cheat").AddComponent<CheatGardenBoss>().OnClick();

            // The cheat jumps to stage 120, marks 11 tutorials shown and sends a single stage
            // change.
            Assert.Equal(120u, GameState.Instance.Stage);
            Assert.True(MVCTutorialManager.Instance.IsTutorialShown(Tutorial.TapToKillMonster));
            Assert.Equal(11, GameState.Instance.ShownTutorials.Count);
            Assert.Single(changed);
        }

        /// <summary>
        /// The arrow stays inactive until its segment is set, so the condition starts with it.
        /// </summary>
        static T Arrow<T>(MapSegmentModel segment) where T : ShouldDrawBase
        {
            GameObject arrow = new GameObject("arrow");
            arrow.SetActive(false);
            T condition = Set(arrow.AddComponent<T>(), "currentMapSegment", segment);
            arrow.SetActive(true);
            return condition;
        }

        /// <summary>
        /// A path of 11 waypoints, one each 5 stages from the end back to the start, 10 apart; as a prefab, it is
        /// the one the map loads from "Gui/" and the segment's prefab name.
        /// </summary>
        static MapPathModel Path(MapSegmentModel segment, bool asPrefab = false)
        {
            GameObject path = new GameObject(segment.PrefabName);
            if (asPrefab)
                Resources.Register("Gui/" + segment.PrefabName, path);
            List<WaypointView> waypoints = new List<WaypointView>();
            // With i from 0 to 10, waypoint i has stage EndStage - 5i and y 10i; for the forest,
            // that is stage 50 at y 0 down to stage 0 at y 100.
            for (int i = 0; i <= 10; i++)
            {
                GameObject dot = new GameObject("waypoint", typeof(RectTransform));
                dot.transform.SetParent(path.transform);
                WaypointView waypoint = Set(dot.AddComponent<WaypointView>(), "stageNumber", segment.EndStage - 5 * i);
                Set(waypoint, "icon", dot.AddComponent<Image>());
                waypoint.rectTransform.anchoredPosition = new Vector2(0f, 10f * i);
                waypoints.Add(waypoint);
            }
            // The segment and the waypoint list are set before the component's first activation.
            return Set(Set(path.AddComponent<MapPathModel>(), "_segmentModel", segment), "mapWaypoints", waypoints);
        }

        RectTransform Marker(ScriptableObject stage)
        {
            GameObject marker = new GameObject("marker", typeof(RectTransform));
            marker.SetActive(false);
            UIController controller = marker.AddComponent<UIController>();
            Set(Set(marker.AddComponent<MapIndicatorView>(), "mapModel", map), "stageModel", stage);
            // The indicator places the marker on the stage's waypoint, and DrawIfStageOnMap hides
            // it when the stage is not on the loaded path.
            Set(Set(marker.AddComponent<DrawIfStageOnMap>(), "mapModel", map), "stageModel", stage);
            marker.SetActive(true);
            // A single refresh places and shows or hides the marker.
            controller.Refresh();
            return (RectTransform)marker.transform;
        }

        T HeroButton<T>() where T : MonoBehaviour, IMessageGenerator
        {
            // The button is tied to the Archer asset loaded by BootWithHero, which must run first.
            return Set(new GameObject("button").AddComponent<T>(), "heroModel", hero);
        }

        static string[] Texts(BulkPurchaseModeModel mode)
        {
            // The previous, current and next mode labels.
            return new[] { mode.GetText(0), mode.GetText(1), mode.GetText(2) };
        }

        /// <summary>What the stage progression does: the stage changes, the message goes out, the best stage follows.</summary>
        static void NextStage()
        {
            GameState.Instance.Stage++;
            GlobalMessagesHub.Instance.Dispatch(StageChangedMessage.instance);
            // The best stage is raised only after the dispatch, so listeners see a stage above the
            // old best.
            GameState.Instance.MaxStage = System.Math.Max(GameState.Instance.MaxStage, GameState.Instance.Stage);
        }

        static GameObject Effect(IntRange stages)
        {
            GameObject effect = new GameObject("effect");
            effect.SetActive(false);
            GameObject canvas = new GameObject("canvas");
            canvas.SetActive(false);
            // The canvas stays inactive until its single NewMaxStage entry is set. The entry shows
            // the effect object only for stage indices in the given range.
            Set(canvas.AddComponent<CanvasEffectsController>(), "_canvasEffects", new[]
            {
                new CanvasEffectsController.CanvasEffectsConfig { type = "NewMaxStage", canvasEffectObject = effect, stagesIndexRange = stages, showInRange = true },
            });
            canvas.SetActive(true);
            return effect;
        }
    }
}
