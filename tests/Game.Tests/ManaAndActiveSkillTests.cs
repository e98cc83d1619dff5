/*
 * Tests for the mana pool and the timed active skills, run on the shipped assets through
 * GameTestBase's boot, tap and wait helpers. Each test first writes a saved GameState and then
 * boots, so the loaded state is what the game reads. It then drives input as tapped message
 * generators or dispatched messages, advances game time with Wait, and checks ManaModel values,
 * GameState fields, recorded messages or scheduled notifications. The active-skill tests read
 * firing times from the intervals listed on BootWithActiveSkills, checking just before and just
 * after each expected tick.
 */
using System.Collections.Generic;
using LocalNotifications;
using Product;
using Product.Boss;
using Product.Gameplay;
using Product.Graphics.Gameplay.Spells;
using Product.Parameters;
using Product.Settings;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Game.Tests
{
    public class ManaAndActiveSkillTests : GameTestBase
    {
        /// <summary>
        /// The booted ManaModel asset, set by BootWithMana and read by the mana tests.
        /// </summary>
        ManaModel mana;

        /// <summary>Boots on the shipped assets with the saved mana given.</summary>
        void BootWithMana(float savedMana, bool newVersion = false)
        {
            // The mana and version are written into a saved state before booting, so the boot
            // reads them as a previous session's values.
            GameStateManager.Load();
            GameState.Instance.Mana = savedMana;
            // A version other than Application.version makes the boot treat the save as coming
            // from an earlier build; AfterAnUpdateThePoolStartsFull relies on this.
            GameState.Instance.Version = newVersion ? "0.1" : Application.version;
            GameStateManager.Save();
            BootAndStart();
            mana = Asset<ManaModel>();
        }

        static void TapUpgrade(string node)
        {
            // The button stays inactive so that Set can fill skillModel before the component's
            // Unity callbacks run.
            GameObject button = new GameObject("upgrade");
            button.SetActive(false);
            Tap(Set(button.AddComponent<RequestUpgradeSkillMessageGenerator>(), "skillModel", Resources.Load(node)));
        }

        [Fact]
        public void UpgradingTheMaxManaSkillRaisesTheCapAndAddsTheDifference()
        {
            BootWithMana(6.7f);
            // The saved 6.7 is expected to load as 6, against the shipped cap of 10.
            Assert.Equal(6f, mana.Mana);
            Assert.Equal(10, mana.ManaCap);
            // Two points pay for AllGoldNode and then MaxManaNode, which is expected to need the
            // first node bought.
            GameState.Instance.SkillPoints = 2;

            TapUpgrade("AllGoldNode");
            TapUpgrade("MaxManaNode");

            // Cap 10 rises to 15, and the 5 gained is added to the pool: 6 + 5 = 11. The saved
            // state, both texts and the progress 11/15 all follow the new values.
            Assert.Equal(15, mana.ManaCap);
            Assert.Equal(11f, mana.Mana);
            Assert.Equal(11f, GameState.Instance.Mana);
            Assert.Equal("11", mana.GetText(0));
            Assert.Equal("15", mana.GetText(1));
            Assert.Equal(11f / 15f, mana.GetProgress());
        }

        [Fact]
        public void TheManaViewIsRefreshedWhenManaChanges()
        {
            BootWithMana(4f);
            GameObject ui = new GameObject("mana");
            ui.SetActive(false);
            // Components are added while the object is inactive, so they all exist before any of
            // them is enabled.
            ui.AddComponent<Zaltarex.UI.UIController>();
            ui.AddComponent<ManaChangeRefresher>();
            DrawCounter counter = ui.AddComponent<DrawCounter>();
            ui.SetActive(true);
            EngineLoop.Step(FRAME);
            ui.GetComponent<Zaltarex.UI.UIController>().Refresh();

            mana.Mana = 8f;

            // Two draws in all means that setting Mana caused a redraw on top of the earlier
            // refresh.
            Assert.Equal(2, counter.draws);
        }

        class DrawCounter : Zaltarex.UI.UIView
        {
            /// <summary>
            /// Counts each Draw call made on this view.
            /// </summary>
            public int draws;

            public override void Draw(object message)
            {
                draws++;
            }
        }

        [Fact]
        public void AfterAnUpdateThePoolStartsFull()
        {
            // A saved pool of 2 from an older version is replaced by a full pool of the cap, 10.
            BootWithMana(2f, newVersion: true);

            Assert.Equal(10f, mana.Mana);
        }

        [Fact]
        public void ARefillMonsterFillsThePoolAfterTheDelayUpToTheOverflowCap()
        {
            BootWithMana(7f);

            Tap(ScriptableObject.CreateInstance<RefillManaMonsterDiedMessageGenerator>());
            // At 0.5 s the refill has not arrived yet; by 1.1 s it has. It adds 10 to the 7
            // already held, so the pool goes past the cap to 17.
            Wait(0.5f);
            Assert.Equal(7f, mana.Mana);
            Wait(0.6f);
            Assert.Equal(17f, mana.Mana);
            GlobalMessagesHub.Instance.Dispatch(new RefillManaMonsterDiedMessage());
            // A second refill would reach 27 but stops at 20, the overflow limit.
            Wait(1.1f);

            Assert.Equal(20f, mana.Mana);
            // Above the cap the mana text is wrapped in a rich-text colour tag.
            Assert.StartsWith("<color=#", mana.GetText(0));
            BonusesSettings.Instance.ApplyBonus("ManaCap", 0.5f);
            // Raising the cap afterwards leaves the overflowed 20 as it is.
            Assert.Equal(20f, mana.Mana);
        }

        [Fact]
        public void APrestigeResetsPoolCapAndRates()
        {
            BootWithMana(9f);
            // The bonus and the regeneration rate are raised first, so the prestige has something
            // to undo.
            BonusesSettings.Instance.ApplyBonus("ManaCap", 10f);
            mana.ManaRegenerationRate.SetValue(7f);

            PrestigeSettings.Instance.Prestige();

            // The prestige puts the cap back to 10, refills the pool to it, and resets the rate to
            // its base value.
            Assert.Equal(10, mana.ManaCap);
            Assert.Equal(10f, mana.Mana);
            Assert.Equal(mana.BaseManaRegenerationRate, mana.ManaRegenerationRate.GetValue());
        }

        [Fact]
        public void GoingToTheBackgroundUnderHalfManaSchedulesTheRefilledNotification()
        {
            BootWithMana(1f);
            // Earlier schedules are cleared so the lookup by id 400 finds only what the pause
            // adds.
            DeviceNotifications.Scheduled.Clear();

            EngineLoop.SendApplicationPause(true);

            ScheduledNotification notification = DeviceNotifications.Scheduled[400];
            Assert.Equal("Your mana is full again!", notification.Text);
            // 1 mana of a 10 cap is under half, so the pause schedules the "full again"
            // notification 270 seconds after the current real time.
            Assert.Equal(270, notification.FireTimeUtc - (int)RealUtcTime.RealTime, 1);
        }
    
        /// <summary>
        /// Boots on the shipped active skills with the saved levels given, by order: goop mega hit (2, every 10 s,
        /// shown 3 s), goop tap for gold (3, the same), tap on object (4, every 15 s), boss weak spot (5, every 5 s),
        /// tap damage while a spell runs (6, times 2 at level 1).
        /// </summary>
        void BootWithActiveSkills(uint megaHit = 0, uint tapForGold = 0, uint weakSpot = 0, uint spellTapDamage = 0)
        {
            Boot();
            List<uint> levels = GameState.Instance.SkillsUpgradeLevels;
            // Indices 0, 1 and 4 stay at 0. Index 4, tap on object, is instead bought during a
            // test through TapUpgrade.
            levels.AddRange(new uint[] { 0, 0, megaHit, tapForGold, 0, weakSpot, spellTapDamage });
            StartGame();
        }

        [Fact]
        public void AnUpgradedActiveSkillFiresAfterItsIntervalAndNoMoreOften()
        {
            BootWithActiveSkills();
            List<TapOnObjectForMegaHitSkillActivatedMessage> taps = Record<TapOnObjectForMegaHitSkillActivatedMessage>();
            // One point buys TapOnObjectForMegaHitNode.
            GameState.Instance.SkillPoints = 1;

            TapUpgrade("TapOnObjectForMegaHitNode");
            // The first firing comes one 15 s interval after the purchase, not at once: none at
            // 14.9 s, one by 15.1 s, still one at 29.9 s, two by 30.1 s.
            Wait(14.9f);
            Assert.Empty(taps);
            Wait(0.2f);
            Assert.Single(taps);
            Wait(14.8f);
            Assert.Single(taps);
            Wait(0.2f);

            Assert.Equal(2, taps.Count);
        }

        [Fact]
        public void ASavedActiveSkillFiresFromTheStartAgainAndAgainAtItsInterval()
        {
            BootWithActiveSkills(megaHit: 1);
            List<GoopMegaHitSkillActivatedMessage> megaHits = Record<GoopMegaHitSkillActivatedMessage>();
            List<GoopTapForGoldSkillActivatedMessage> tapsForGold = Record<GoopTapForGoldSkillActivatedMessage>();

            // A skill level loaded from the save starts its chain at boot: none at 9.9 s, and
            // firings at 10 s and 20 s give two by 20.1 s. Tap for gold, left at level 0, never
            // fires.
            Wait(9.9f);
            Assert.Empty(megaHits);
            Wait(10.2f);

            Assert.Equal(2, megaHits.Count);
            Assert.Empty(tapsForGold);
        }

        [Fact]
        public void TheTwoGoopSkillsNeverShowAtOnce()
        {
            BootWithActiveSkills(megaHit: 1, tapForGold: 1);
            List<GoopTapForGoldSkillActivatedMessage> tapsForGold = Record<GoopTapForGoldSkillActivatedMessage>();

            // Mega hit fires at 10 s and stays shown for 3 s. Tap for gold, due at the same time,
            // is expected to wait until between 13.9 and 14.1 s.
            Wait(13.9f);
            Assert.Empty(tapsForGold);
            Wait(0.2f);
            Assert.Single(tapsForGold);
        }

        [Fact]
        public void AResetStopsTheTimedSkillsSoOneBoughtAgainRunsOneChain()
        {
            BootWithActiveSkills();
            List<TapOnObjectForMegaHitSkillActivatedMessage> taps = Record<TapOnObjectForMegaHitSkillActivatedMessage>();
            GameState.Instance.SkillPoints = 1;
            // The gems are for the skill reset, and the point for the first purchase.
            GameState.Instance.Gems = 10;
            TapUpgrade("TapOnObjectForMegaHitNode");
            Wait(15.1f);

            // The reset comes at 15.1 s, after the first firing. The node is bought again at 25.1
            // s, and the check runs to 40.1 s. An old chain still running would add a firing at 30
            // s, and Assert.Single at 40 s would fail.
            Tap(ScriptableObject.CreateInstance<RequestResetSkillsMessageGenerator>());
            Wait(10f);
            TapUpgrade("TapOnObjectForMegaHitNode");
            Wait(14.9f);
            Assert.Single(taps);
            Wait(0.2f);

            Assert.Equal(2, taps.Count);
        }

        [Fact]
        public void ABossFightSchedulesTheWeakSpot()
        {
            BootWithActiveSkills(weakSpot: 1);
            List<BossWeakSpotSkillActivatedMessage> weakSpots = Record<BossWeakSpotSkillActivatedMessage>();
            List<SpawnBossMessage> bosses = Record<SpawnBossMessage>();

            // With no boss, the weak-spot skill does not fire in 6 s, although its interval is 5
            // s.
            Wait(6f);
            Assert.Empty(weakSpots);
            // The boss fight spawns one boss, and the weak spot fires within 5.1 s of it.
            WorldsManager.Instance.CurrentWorld.FightBoss();
            Wait(5.1f);

            Assert.Single(bosses);
            Assert.Single(weakSpots);
        }

        [Fact]
        public void TheTapDamageBonusHoldsWhileAnySpellIsActive()
        {
            BootWithActiveSkills(spellTapDamage: 1);
            // Both spells are owned at level 1, so both can be activated.
            GameState.Instance.Spells.Add(new SpellLevel { Spell = Spell.TapBoost, Level = 1 });
            GameState.Instance.Spells.Add(new SpellLevel { Spell = Spell.GoldBoost, Level = 1 });

            SpellsActivator.ActivateSpell(Spell.TapBoost);
            SpellsActivator.ActivateSpell(Spell.GoldBoost);
            // The skill doubles tap damage from 1 to 2. It holds while either spell is still
            // active and drops back to 1 only after both have ended.
            Assert.Equal(2, (int)MasterHeroSettings.TapDamage);
            SpellsActivator.DeactivateSpell(Spell.TapBoost, false);
            Assert.Equal(2, (int)MasterHeroSettings.TapDamage);
            SpellsActivator.DeactivateSpell(Spell.GoldBoost, false);

            Assert.Equal(1, (int)MasterHeroSettings.TapDamage);
        }
    }
}
