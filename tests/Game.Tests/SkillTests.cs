/*
 * Drives the skill tree through the same message generators the UI taps, then checks GameState
 * counters, node levels and costs, and the AllGold and mana values that skills change. Each test
 * boots through GameTestBase and starts recording messages with Record before it acts. A restart
 * is EngineLoop.Reset followed by BootAndStart, so saved levels have to come back on their own.
 * State is shared through the GameState.Instance singleton and the skill assets loaded by name, so
 * values are read again after every action rather than kept.
 */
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
        /// <summary>
        /// Boots on the shipped skill tree (SkillTreeModel): the root AllGoldNode (order 0, level n costs n points,
        /// adds 0.5, 1, 2 to AllGold) and MaxManaNode (order 1) that needs it; a reset costs 10 gems, then 15.
        /// </summary>
        void BootWith(uint skillPoints, uint gems = 0)
        {
            // Points and gems are written after Boot, which loads the saved GameState, and before
            // StartGame, so the game starts with these balances.
            Boot();
            GameState.Instance.SkillPoints = skillPoints;
            GameState.Instance.Gems = gems;
            StartGame();
        }

        /// <summary>
        /// An explicit cast, so an asset of another type throws InvalidCastException; the asset is
        /// looked up again on every call.
        /// </summary>
        static SubtreeSkillModel Node(string name)
        {
            return (SubtreeSkillModel)Resources.Load(name);
        }

        /// <summary>
        /// Read on each access, so it reflects whichever skill bonuses are applied at that moment;
        /// with no skill bought it is 1, as the reset test shows.
        /// </summary>
        static float AllGold => ((ModifiableFloatParameter)Resources.Load("AllGold")).GetValue();

        static void TapUpgrade(string node)
        {
            // The button object is deactivated before the generator is added; Set then writes the
            // generator's skillModel field by name and returns it for Tap to fire.
            GameObject button = new GameObject("upgrade");
            button.SetActive(false);
            Tap(Set(button.AddComponent<RequestUpgradeSkillMessageGenerator>(), "skillModel", Node(node)));
        }

        [Fact]
        public void TheTutorialPointBuysTheRootSkillWhoseBonusIsBackAtTheNextStart()
        {
            BootAndStart();
            List<SubtreeSkillUpgradedMessage> upgraded = Record<SubtreeSkillUpgradedMessage>();

            // Two tutorial requests yield a single point. Had both paid, the first upgrade (cost
            // 1) would leave 1 point, too few for level 2 (cost 2), and SkillPoints would end at
            // 1, not 0.
            Tap(ScriptableObject.CreateInstance<RequestSkillPointFromTutorialMessageGenerator>());
            Tap(ScriptableObject.CreateInstance<RequestSkillPointFromTutorialMessageGenerator>());
            TapUpgrade("AllGoldNode");
            TapUpgrade("AllGoldNode");

            Assert.Equal(0, Assert.Single(upgraded).SkillOrder);
            Assert.Equal(0u, GameState.Instance.SkillPoints);
            // 1.5 is the base 1 plus the level-1 bonus of 0.5.
            Assert.Equal(1.5f, AllGold);
            // Reset followed by BootAndStart acts as a restart; the saved levels array (seven
            // skills, the root first) brings level 1 and its bonus back.
            EngineLoop.Reset();
            BootAndStart();
            Assert.Equal(new uint[] { 1, 0, 0, 0, 0, 0, 0 }, GameState.Instance.SkillsUpgradeLevels);
            Assert.Equal(1.5f, AllGold);
        }

        [Fact]
        public void AnUpgradeReplacesTheBonusOfTheLevelBeforeAndRaisesTheCost()
        {
            BootWith(skillPoints: 4);

            // Four points cover level 1 (cost 1) and level 2 (cost 2), leaving 1.
            TapUpgrade("AllGoldNode");
            TapUpgrade("AllGoldNode");

            Assert.Equal(2, Node("AllGoldNode").CurrentLevel);
            Assert.Equal(1u, GameState.Instance.SkillPoints);
            // AllGold is 1 + 1, not 1 + 0.5 + 1, because the level-2 bonus takes the place of
            // level 1's.
            Assert.Equal(2f, AllGold);
            // Invested points are 1 + 2 = 3, and the next level costs 3.
            Assert.Equal(3, Node("AllGoldNode").SubtreeModel.InvestedPoints);
            Assert.Equal(3, Node("AllGoldNode").Cost);
            // A successful upgrade also flags the state for cloud sync.
            Assert.True(GameState.Instance.SyncToCloud);
        }

        [Fact]
        public void ASkillWhoseRequiredSkillIsLockedIsNotUpgraded()
        {
            BootWith(skillPoints: 10);
            List<SubtreeSkillUpgradedMessage> upgraded = Record<SubtreeSkillUpgradedMessage>();

            // MaxManaNode needs AllGoldNode, which is still at level 0, so no point is spent and
            // no upgrade message is sent.
            TapUpgrade("MaxManaNode");

            Assert.Empty(upgraded);
            Assert.Equal(10u, GameState.Instance.SkillPoints);
            Assert.False(Node("MaxManaNode").MatchRequirements);
        }

        [Fact]
        public void ResettingRefundsThePointsSpendsTheGemsAndRemovesTheBonuses()
        {
            // Three points pay for one level of each node, and 12 gems cover the 10 that a first
            // reset costs.
            BootWith(skillPoints: 3, gems: 12);
            TapUpgrade("AllGoldNode");
            TapUpgrade("MaxManaNode");
            List<SkillsResetMessage> reset = Record<SkillsResetMessage>();

            Tap(ScriptableObject.CreateInstance<RequestResetSkillsMessageGenerator>());

            Assert.Single(reset);
            Assert.Equal(3u, GameState.Instance.SkillPoints);
            Assert.Equal(0u, GameState.Instance.TotalSkillPointsEarned);
            // 12 − 10 = 2 gems remain.
            Assert.Equal(2u, GameState.Instance.Gems);
            Assert.Equal(new uint[] { 0, 0, 0, 0, 0, 0, 0 }, GameState.Instance.SkillsUpgradeLevels);
            // AllGold returns to its base 1, and ManaCap returns to 10, its value while
            // MaxManaNode is at level 0 (the restart test sees 15 at level 1).
            Assert.Equal(1f, AllGold);
            Assert.Equal(10, Asset<ManaModel>().ManaCap);
            Assert.Equal(0, Node("AllGoldNode").SubtreeModel.InvestedPoints);
            Assert.Equal(1u, GameState.Instance.SkillsResetCount);
        }

        [Fact]
        public void ResettingWithoutEnoughGemsAsksForTheMissingGems()
        {
            // One point buys AllGold level 1, and 4 gems are short of the 10 that a first reset
            // costs.
            BootWith(skillPoints: 1, gems: 4);
            TapUpgrade("AllGoldNode");
            List<RequestShowInsufficientFundsPopupMessage> asked = Record<RequestShowInsufficientFundsPopupMessage>();

            Tap(ScriptableObject.CreateInstance<RequestResetSkillsMessageGenerator>());

            // MissingAmount is 10 − 4 = 6, and the refused reset leaves the level and the gems
            // untouched.
            Assert.Equal(6, Assert.Single(asked).MissingAmount);
            Assert.Equal(1, Node("AllGoldNode").CurrentLevel);
            Assert.Equal(4u, GameState.Instance.Gems);
        }

        [Fact]
        public void APrestigeLeavesEachBonusAppliedOnceOnBaseValues()
        {
            BootWith(skillPoints: 1);
            TapUpgrade("AllGoldNode");

            // Two prestiges in a row still give 1.5 (base 1 + 0.5), not 2 or 2.5, so a prestige
            // does not add the skill bonus again on top of a value that already has it.
            PrestigeSettings.Instance.Prestige();
            PrestigeSettings.Instance.Prestige();

            Assert.Equal(1.5f, AllGold);
        }

        [Fact]
        public void AfterARestartTheSavedBonusesApplyAfterEveryAwakeAndBeforeTheGameIsLoaded()
        {
            // Two points pay for AllGold level 1 (cost 1) and MaxManaNode level 1; InvestedPoints
            // of 2 after the restart shows that both were restored.
            BootWith(skillPoints: 2);
            TapUpgrade("AllGoldNode");
            TapUpgrade("MaxManaNode");
            GameState.Instance.Mana = 3f;
            GameStateManager.Save();
            EngineLoop.Reset();

            BootAndStart();

            Assert.Equal(2, Node("AllGoldNode").SubtreeModel.InvestedPoints);
            // ManaCap of 15, against the base 10 seen after a reset, is the MaxManaNode bonus
            // reapplied on restart; the saved mana of 3 is kept alongside it.
            Assert.Equal(15, Asset<ManaModel>().ManaCap);
            Assert.Equal(3f, Asset<ManaModel>().Mana);
        }

        [Fact]
        public void TheBadgeCountsNewlyUpgradableSkillsUntilTheTreeIsShown()
        {
            BootAndStart();
            NewSkillNotificationController badge = NewSkillNotificationController.Instance;
            List<SkillAvailabilityChangedMessage> changed = Record<SkillAvailabilityChangedMessage>();

            CurrencyManager.EarnAmount(Currency.SkillPoints, 2);
            CurrencyManager.EarnAmount(Currency.Gems, 2);
            // The badge is read as text through GetText. A RootUIShownMessage naming
            // SkillTreeMenu, dispatched directly rather than by opening the menu, is what clears
            // it.
            Assert.Equal("6", badge.GetText());
            GlobalMessagesHub.Instance.Dispatch(new RootUIShownMessage("SkillTreeMenu"));

            Assert.Equal("0", badge.GetText());
            Assert.Equal(2, changed.Count);
        }

        [Fact]
        public void EverySkillDescribesItsBonusAndRemovingItUndoesApplyingIt()
        {
            BootAndStart();
            List<ModifiableFloatParameter> parameters = new List<ModifiableFloatParameter>();
            List<BonusConfig> configs = new List<BonusConfig>();
            // Builds one config per BonusType name, each on its own parameter set to 2, so a skill
            // that applies and removes its bonus must leave every parameter at 2. Only TapDamage
            // is multiplicative.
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
            // Every concrete SkillModel subclass in the assembly is built with CreateInstance, and
            // its formula, text and parameter fields are filled by reflection.
            foreach (System.Type type in typeof(SkillModel).Assembly.GetTypes())
            {
                if (type.IsAbstract || !type.IsSubclassOf(typeof(SkillModel)))
                    continue;
                SkillModel skill = (SkillModel)ScriptableObject.CreateInstance(type);
                // Only non-public fields are listed, and reflection does not return a base class's
                // private fields. Fields are matched by exact type, so a field typed as a subclass
                // of ScriptableObject does not get the text model.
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

                // The description is requested for level 2; a null result counts as a skill
                // without a description and is not checked.
                string description = skill.GetBonusDescription(2);
                skill.ApplySkill();
                skill.RemoveSkill();

                if (description != null)
                {
                    Assert.StartsWith("Bonus", description);
                    described++;
                }
                // Precision 4 compares to four decimal places, which tolerates float rounding left
                // over from applying and then removing a bonus.
                Assert.All(parameters, parameter => Assert.Equal(2f, parameter.GetValue(), 4));
            }
            // 24 of the subclasses return a description.
            Assert.Equal(24, described);
        }
    }
}
