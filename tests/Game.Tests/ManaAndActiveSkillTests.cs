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
using Zaltarex.Math;
using Zaltarex.Messages;
using Zaltarex.Utils;
using static Zaltarex.GameState;

namespace Game.Tests
{
    public class ManaAndActiveSkillTests : GameTestBase
    {
        ManaModel mana;
        ModifiableFloatParameter manaCap;

        /// <summary>Boots with the ManaCap bonus on the mana model's cap and the saved mana given.</summary>
        void BootWithMana(float savedMana, bool newVersion = false)
        {
            GameStateManager.Load();
            GameState.Instance.Mana = savedMana;
            GameState.Instance.Version = newVersion ? "0.1" : Application.version;
            GameStateManager.Save();
            Boot();
            mana = Asset<ManaModel>();
            manaCap = (ModifiableFloatParameter)typeof(ManaModel).GetField("manaCap", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(mana);
            Set(Asset<BonusesSettings>(), "bonuses", new[] { new BonusConfig { bonus = "ManaCap", floatParameter = manaCap } });
            StartGame();
        }

        [Fact]
        public void ManaIsKeptAndARaisedCapAddsTheDifference()
        {
            BootWithMana(6.7f);
            Assert.Equal(6f, mana.Mana);
            Assert.Equal(10, mana.ManaCap);

            BonusesSettings.Instance.ApplyBonus("ManaCap", 5f);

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
            ui.AddComponent<Zaltarex.UI.UIController>();
            ui.AddComponent<ManaChangeRefresher>();
            DrawCounter counter = ui.AddComponent<DrawCounter>();
            ui.SetActive(true);
            EngineLoop.Step(FRAME);
            ui.GetComponent<Zaltarex.UI.UIController>().Refresh();

            mana.Mana = 8f;

            Assert.Equal(2, counter.draws);
        }

        class DrawCounter : Zaltarex.UI.UIView
        {
            public int draws;

            public override void Draw(object message)
            {
                draws++;
            }
        }

        [Fact]
        public void AfterAnUpdateThePoolStartsFull()
        {
            BootWithMana(2f, newVersion: true);

            Assert.Equal(10f, mana.Mana);
        }

        [Fact]
        public void ARefillMonsterFillsThePoolAfterTheDelayUpToTheOverflowCap()
        {
            BootWithMana(7f);
            Set(Asset<ManaController>(), "refillManaFromMonsterDelay", 1f);

            GlobalMessagesHub.Instance.Dispatch(new RefillManaMonsterDiedMessage());
            Wait(0.5f);
            Assert.Equal(7f, mana.Mana);
            Wait(0.6f);
            Assert.Equal(17f, mana.Mana);
            GlobalMessagesHub.Instance.Dispatch(new RefillManaMonsterDiedMessage());
            Wait(1.1f);

            Assert.Equal(20f, mana.Mana);
            Assert.StartsWith("<color=#", mana.GetText(0));
        }

        [Fact]
        public void APrestigeResetsPoolCapAndRates()
        {
            BootWithMana(9f);
            BonusesSettings.Instance.ApplyBonus("ManaCap", 10f);
            mana.ManaRegenerationRate.SetValue(7f);

            PrestigeSettings.Instance.Prestige();

            Assert.Equal(10, mana.ManaCap);
            Assert.Equal(10f, mana.Mana);
            Assert.Equal(mana.BaseManaRegenerationRate, mana.ManaRegenerationRate.GetValue());
        }

        [Fact]
        public void GoingToTheBackgroundUnderHalfManaSchedulesTheRefilledNotification()
        {
            BootWithMana(1f);
            Set(mana, "minSecondsToManaNotification", 60);
            Set(mana, "manaRefilledNotificationText", Set(ScriptableObject.CreateInstance<LocalizedTextModel>(), "defaultText", "Mana is full"));
            DeviceNotifications.Scheduled.Clear();

            EngineLoop.SendApplicationPause(true);

            ScheduledNotification notification = DeviceNotifications.Scheduled[400];
            Assert.Equal("Mana is full", notification.Text);
            Assert.Equal(270, notification.FireTimeUtc - (int)RealUtcTime.RealTime, 1);
        }
    
        ActiveSkillsController skills;

        T ActiveSkill<T>(string field, int order, uint level, float interval) where T : SkillModel
        {
            T model = (T)typeof(ActiveSkillsController).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(skills);
            Set(model, "order", order);
            while (GameState.Instance.SkillsUpgradeLevels.Count <= order)
                GameState.Instance.SkillsUpgradeLevels.Add(0);
            GameState.Instance.SkillsUpgradeLevels[order] = level;
            if (typeof(T) != typeof(TapDamageWhenSpellActiveSkillModel))
                Set(model, "showTimeInterval", new MathsUtils.FloatRange { min = interval, max = interval });
            return model;
        }

        void BootWithActiveSkills(uint megaHit, uint tapForGold, float showDuration = 1f)
        {
            Boot();
            skills = Asset<ActiveSkillsController>();
            Set(ActiveSkill<GoopMegaHitSkillModel>("goopMegaHitSkillModel", 0, megaHit, 2f), "showDuration", showDuration);
            Set(ActiveSkill<GoopTapForGoldSkillModel>("goopTapForGoldSkillModel", 1, tapForGold, 2f), "showDuration", showDuration);
            ActiveSkill<TapOnObjectForMegaHitSkillModel>("tapOnObjectForMegaHitSkillModel", 2, 0, 3f);
            ActiveSkill<BossWeakSpotSkillModel>("bossWeakSpotSkillModel", 3, 1, 1.5f);
            Set(ActiveSkill<TapDamageWhenSpellActiveSkillModel>("tapDamageWhenSpellActiveSkillModel", 4, 1, 0f), "tapDamageMultiplier",
                new RollingExponentialDiscreteFormula { baseValue = 1.5f, factor = 2f });
            StartGame();
        }

        [Fact]
        public void AnUnlockedTimedSkillFiresAgainAndAgainAtItsInterval()
        {
            BootWithActiveSkills(megaHit: 1, tapForGold: 0);
            List<GoopMegaHitSkillActivatedMessage> megaHits = Record<GoopMegaHitSkillActivatedMessage>();
            List<GoopTapForGoldSkillActivatedMessage> tapsForGold = Record<GoopTapForGoldSkillActivatedMessage>();

            Wait(1.9f);
            Assert.Empty(megaHits);
            Wait(2.2f);

            Assert.Equal(2, megaHits.Count);
            Assert.Empty(tapsForGold);
        }

        [Fact]
        public void TheTwoGoopSkillsNeverShowAtOnce()
        {
            BootWithActiveSkills(megaHit: 1, tapForGold: 1, showDuration: 3f);
            List<GoopTapForGoldSkillActivatedMessage> tapsForGold = Record<GoopTapForGoldSkillActivatedMessage>();

            Wait(5.9f);
            Assert.Empty(tapsForGold);
            Wait(0.2f);
            Assert.Single(tapsForGold);
        }

        [Fact]
        public void ASkillUnlockedNowStartsItsTimerAndAResetStopsTheSkills()
        {
            BootWithActiveSkills(megaHit: 0, tapForGold: 0);
            List<TapOnObjectForMegaHitSkillActivatedMessage> taps = Record<TapOnObjectForMegaHitSkillActivatedMessage>();

            GameState.Instance.SkillsUpgradeLevels[2] = 1;
            GlobalMessagesHub.Instance.Dispatch(new SubtreeSkillUpgradedMessage(2));
            Wait(3.1f);
            Assert.Single(taps);

            GameState.Instance.SkillsUpgradeLevels[2] = 0;
            GlobalMessagesHub.Instance.Dispatch(SkillsResetMessage.instance);
            Wait(6f);
            Assert.Single(taps);
        }

        [Fact]
        public void ABossFightSchedulesTheWeakSpot()
        {
            BootWithActiveSkills(megaHit: 0, tapForGold: 0);
            List<BossWeakSpotSkillActivatedMessage> weakSpots = Record<BossWeakSpotSkillActivatedMessage>();
            List<SpawnBossMessage> bosses = Record<SpawnBossMessage>();

            Wait(2f);
            Assert.Empty(weakSpots);
            WorldsManager.Instance.CurrentWorld.FightBoss();
            Wait(1.6f);

            Assert.Single(bosses);
            Assert.Single(weakSpots);
        }

        [Fact]
        public void TheTapDamageBonusHoldsWhileAnySpellIsActive()
        {
            BootWithActiveSkills(megaHit: 0, tapForGold: 0);
            ModifiableFloatParameter tapDamage = ScriptableObject.CreateInstance<ModifiableFloatParameter>();
            tapDamage.SetValue(1f);
            Set(BonusesSettings.Instance, "bonuses", new[] { new BonusConfig { bonus = "TapDamage", floatParameter = tapDamage, isMultiplied = true } });
            GameState.Instance.Spells.Add(new SpellLevel { Spell = Spell.TapBoost, Level = 1 });
            GameState.Instance.Spells.Add(new SpellLevel { Spell = Spell.GoldBoost, Level = 1 });

            SpellsActivator.ActivateSpell(Spell.TapBoost);
            SpellsActivator.ActivateSpell(Spell.GoldBoost);
            Assert.Equal(3f, tapDamage.GetValue());
            SpellsActivator.DeactivateSpell(Spell.TapBoost, false);
            Assert.Equal(3f, tapDamage.GetValue());
            SpellsActivator.DeactivateSpell(Spell.GoldBoost, false);

            Assert.Equal(1f, tapDamage.GetValue());
        }
    }
}
