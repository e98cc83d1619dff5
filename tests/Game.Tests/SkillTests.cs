using System.Collections.Generic;
using Product;
using Product.Parameters;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Math;
using Zaltarex.Messages;
using Zaltarex.Purchasing;
using Zaltarex.UI.Messages;

namespace Game.Tests
{
    public class SkillTests : GameTestBase
    {
        ModifiableFloatParameter allGold;
        SubtreeSkillModel goldSkill, manaSkill;

        /// <summary>
        /// Boots the game with a skill tree of one subtree: a gold skill (order 0, costs 2, 4, 6 points, adds
        /// 0.5, 1, 2 to AllGold) and a mana skill (order 1) that needs the gold skill first.
        /// </summary>
        void BootWithSkillTree(uint skillPoints = 0, uint gems = 0)
        {
            Boot();
            GameState.Instance.SkillPoints = skillPoints;
            GameState.Instance.Gems = gems;
            allGold = ScriptableObject.CreateInstance<ModifiableFloatParameter>();
            allGold.SetValue(1f);
            ModifiableFloatParameter manaCap = (ModifiableFloatParameter)typeof(ManaModel)
                .GetField("manaCap", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Asset<ManaModel>());
            Set(Asset<BonusesSettings>(), "bonuses", new[]
            {
                new BonusConfig { bonus = "AllGold", floatParameter = allGold },
                new BonusConfig { bonus = "ManaCap", floatParameter = manaCap },
            });
            SkillsSubtreeModel subtree = ScriptableObject.CreateInstance<SkillsSubtreeModel>();
            goldSkill = Skill(Set(ScriptableObject.CreateInstance<AllGoldBonusSkillModel>(), "allGoldMultiplier",
                new RollingExponentialDiscreteFormula { baseValue = 0.25f, factor = 2f }), 0, subtree);
            manaSkill = Skill(Set(ScriptableObject.CreateInstance<MaxManaBonusSkillModel>(), "maxManaBonus",
                new RollingExponentialDiscreteFormula { baseValue = 5f, factor = 1f }), 1, subtree);
            Set(manaSkill, "requiredSkills", new[] { goldSkill });
            Set(subtree, "skills", new[] { goldSkill, manaSkill });
            SkillTreeModel tree = Set(ScriptableObject.CreateInstance<SkillTreeModel>(), "subtrees", new[] { subtree });
            Set(tree, "resetCost", new LinearDiscreteFormula { baseValue = 10f, step = 5f });
            Set(Asset<SkillTreeController>(), "skillTreeModel", tree);
            Set(Asset<NewSkillNotificationController>(), "skillTreeModel", tree);
            StartGame();
        }

        static SubtreeSkillModel Skill(SkillModel model, int order, SkillsSubtreeModel subtree)
        {
            Set(model, "order", order);
            SubtreeSkillModel skill = ScriptableObject.CreateInstance<SubtreeSkillModel>();
            Set(skill, "skillModel", model);
            Set(skill, "subtreeModel", subtree);
            Set(skill, "cost", new LinearDiscreteFormula { baseValue = 0f, step = 2f });
            return Set(skill, "maxLevel", 3);
        }

        static void TapUpgrade(SubtreeSkillModel skill)
        {
            GameObject button = new GameObject("upgrade");
            button.SetActive(false);
            Tap(Set(button.AddComponent<RequestUpgradeSkillMessageGenerator>(), "skillModel", skill));
        }

        [Fact]
        public void UpgradingASkillSpendsPointsRaisesTheLevelAndAppliesTheBonus()
        {
            BootWithSkillTree(skillPoints: 7);
            List<SubtreeSkillUpgradedMessage> upgraded = Record<SubtreeSkillUpgradedMessage>();

            TapUpgrade(goldSkill);
            TapUpgrade(goldSkill);

            Assert.Equal(2, goldSkill.CurrentLevel);
            Assert.Equal(1u, GameState.Instance.SkillPoints);
            Assert.Equal(2f, allGold.GetValue());
            Assert.Equal(6, goldSkill.SubtreeModel.InvestedPoints);
            Assert.Equal(6, goldSkill.Cost);
            Assert.Equal(new[] { 0, 0 }, upgraded.ConvertAll(m => m.SkillOrder));
            GameStateManager.Load();
            Assert.Equal(new uint[] { 2, 0 }, GameState.Instance.SkillsUpgradeLevels);
            Assert.True(GameState.Instance.SyncToCloud);
        }

        [Fact]
        public void WithoutEnoughPointsOrRequirementsNothingChanges()
        {
            BootWithSkillTree(skillPoints: 1);
            List<SubtreeSkillUpgradedMessage> upgraded = Record<SubtreeSkillUpgradedMessage>();

            TapUpgrade(goldSkill);
            GameState.Instance.SkillPoints = 10;
            TapUpgrade(manaSkill);

            Assert.Empty(upgraded);
            Assert.Equal(new uint[] { 0, 0 }, GameState.Instance.SkillsUpgradeLevels);
            Assert.Equal(1f, allGold.GetValue());
            Assert.False(manaSkill.MatchRequirements);
        }

        [Fact]
        public void ResettingRefundsThePointsSpendsTheGemsAndRemovesTheBonuses()
        {
            BootWithSkillTree(skillPoints: 6, gems: 12);
            TapUpgrade(goldSkill);
            TapUpgrade(manaSkill);
            List<SkillsResetMessage> reset = Record<SkillsResetMessage>();

            Tap(ScriptableObject.CreateInstance<RequestResetSkillsMessageGenerator>());

            Assert.Single(reset);
            Assert.Equal(6u, GameState.Instance.SkillPoints);
            Assert.Equal(0u, GameState.Instance.TotalSkillPointsEarned);
            Assert.Equal(2u, GameState.Instance.Gems);
            Assert.Equal(new uint[] { 0, 0 }, GameState.Instance.SkillsUpgradeLevels);
            Assert.Equal(1f, allGold.GetValue());
            Assert.Equal(0, goldSkill.SubtreeModel.InvestedPoints);
            Assert.Equal(1u, GameState.Instance.SkillsResetCount);
        }

        [Fact]
        public void ResettingWithoutEnoughGemsAsksForTheMissingGems()
        {
            BootWithSkillTree(skillPoints: 2, gems: 4);
            TapUpgrade(goldSkill);
            List<RequestShowInsufficientFundsPopupMessage> asked = Record<RequestShowInsufficientFundsPopupMessage>();

            Tap(ScriptableObject.CreateInstance<RequestResetSkillsMessageGenerator>());

            Assert.Equal(6, Assert.Single(asked).MissingAmount);
            Assert.Equal(1, goldSkill.CurrentLevel);
            Assert.Equal(4u, GameState.Instance.Gems);
        }

        [Fact]
        public void TheTutorialSkillPointIsGivenOnce()
        {
            BootWithSkillTree();
            List<EarnedSkillPointsFromTutorialMessage> earned = Record<EarnedSkillPointsFromTutorialMessage>();

            Tap(ScriptableObject.CreateInstance<RequestSkillPointFromTutorialMessageGenerator>());
            Tap(ScriptableObject.CreateInstance<RequestSkillPointFromTutorialMessageGenerator>());

            Assert.Single(earned);
            Assert.Equal(1u, GameState.Instance.SkillPoints);
        }

        [Fact]
        public void APrestigeLeavesEachBonusAppliedOnceOnBaseValues()
        {
            BootWithSkillTree(skillPoints: 2);
            TapUpgrade(goldSkill);

            PrestigeSettings.Instance.Prestige();
            PrestigeSettings.Instance.Prestige();

            Assert.Equal(1.5f, allGold.GetValue());
        }

        [Fact]
        public void AfterARestartTheSavedBonusesApplyAfterEveryAwakeAndBeforeTheGameIsLoaded()
        {
            BootWithSkillTree(skillPoints: 4);
            TapUpgrade(goldSkill);
            TapUpgrade(manaSkill);
            GameState.Instance.Mana = 3f;
            GameStateManager.Save();
            EngineLoop.Reset();

            BootWithSkillTree();

            Assert.Equal(1.5f, allGold.GetValue());
            Assert.Equal(4, goldSkill.SubtreeModel.InvestedPoints);
            Assert.Equal(15, Asset<ManaModel>().ManaCap);
            Assert.Equal(3f, Asset<ManaModel>().Mana);
        }

        [Fact]
        public void TheBadgeCountsNewlyUpgradableSkillsUntilTheTreeIsShown()
        {
            BootWithSkillTree();
            NewSkillNotificationController badge = NewSkillNotificationController.Instance;
            List<SkillAvailabilityChangedMessage> changed = Record<SkillAvailabilityChangedMessage>();

            CurrencyManager.EarnAmount(Currency.SkillPoints, 2);
            CurrencyManager.EarnAmount(Currency.Gems, 2);
            Assert.Equal("1", badge.GetText());
            GlobalMessagesHub.Instance.Dispatch(new RootUIShownMessage("SkillTreeMenu"));

            Assert.Equal("0", badge.GetText());
            Assert.Equal(2, changed.Count);
        }
        [Fact]
        public void EverySkillDescribesItsBonusAndRemovingItUndoesApplyingIt()
        {
            BootWithSkillTree();
            List<ModifiableFloatParameter> parameters = new List<ModifiableFloatParameter>();
            List<BonusConfig> configs = new List<BonusConfig>();
            foreach (string key in System.Enum.GetNames(typeof(BonusType)))
            {
                ModifiableFloatParameter parameter = ScriptableObject.CreateInstance<ModifiableFloatParameter>();
                parameter.SetValue(2f);
                parameters.Add(parameter);
                configs.Add(new BonusConfig { bonus = key, floatParameter = parameter, isMultiplied = key == "TapDamage" });
            }
            Set(BonusesSettings.Instance, "bonuses", configs.ToArray());
            GameState.Instance.SkillsUpgradeLevels[0] = 2;
            int described = 0;
            foreach (System.Type type in typeof(SkillModel).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(SkillModel)))
                    continue;
                SkillModel skill = (SkillModel)ScriptableObject.CreateInstance(type);
                foreach (System.Reflection.FieldInfo field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
                {
                    if (field.FieldType == typeof(RollingExponentialDiscreteFormula))
                        field.SetValue(skill, new RollingExponentialDiscreteFormula { baseValue = 0.5f, factor = 2f });
                    else if (field.FieldType == typeof(LinearDiscreteFormula))
                        field.SetValue(skill, new LinearDiscreteFormula { baseValue = 1f, step = 0.5f });
                    else if (field.FieldType == typeof(ScriptableObject))
                        field.SetValue(skill, Set(ScriptableObject.CreateInstance<Zaltarex.LocalizedTextModel>(), "defaultText", "Bonus"));
                    else if (field.FieldType == typeof(SimpleModifiableFloatParameter))
                        field.SetValue(skill, ScriptableObject.CreateInstance<SimpleModifiableFloatParameter>());
                }

                string description = skill.GetBonusDescription(2);
                skill.ApplySkill();
                skill.RemoveSkill();

                if (description != null)
                {
                    Assert.StartsWith("Bonus", description);
                    described++;
                }
                Assert.All(parameters, parameter => Assert.Equal(2f, parameter.GetValue(), 4));
            }
            Assert.Equal(24, described);
        }
    }
}
