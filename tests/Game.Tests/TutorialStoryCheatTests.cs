/*
 * Covers gameplay reactions outside the main loop. A drop tutorial is triggered by a message after
 * a delay and shows at most once, UI elements hide while a story or a prestige runs, and cheat
 * buttons force a special monster or add goop points. Trigger assets are configured after Boot and
 * before StartGame. Hidden UI is built by HiddenUi and refreshed by hand wherever the controller
 * must recheck its condition.
 */
using System.Collections.Generic;
using Product;
using Product.Boss;
using Product.Gameplay;
using Product.Gameplay.Pickups;
using Product.Parameters;
using Product.Settings;
using Product.UI;
using UnityEngine;
using Xunit;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.UI;

namespace Game.Tests
{
    public class TutorialStoryCheatTests : GameTestBase
    {
        [Fact]
        public void ADropTutorialShowsAfterItsDelayWhenItsMessageComesAndOnlyOnce()
        {
            Boot();
            GardenBossDropShowTutorialTrigger trigger = Asset<GardenBossDropShowTutorialTrigger>();
            // The trigger asset is configured once Boot has loaded it and before StartGame runs.
            Set(trigger, "triggerMessage", ScriptableObject.CreateInstance<SpawnBossMessagePredicate>());
            Set(trigger, "tutorialId", Tutorial.FightBoss);
            Set(trigger, "showDelay", 1f);
            StartGame();
            GameObject pickup = new GameObject("pickup");
            pickup.AddComponent<GardenBossPickup>();
            // The pickup is 2 by 4 units, centred at (5, 6).
            Set(pickup.AddComponent<HasSize>(), "size", new Vector2(2f, 4f));
            pickup.transform.position = new Vector3(5f, 6f, 0f);

            GlobalMessagesHub.Instance.Dispatch(new SpawnBossMessage());
            // The tutorial is marked as shown at once, and input stays blocked during the 1 s
            // showDelay; after 1.1 s input is back.
            Assert.False(UIManager.instance.IsInputEnabled);
            Assert.True(MVCTutorialManager.Instance.IsTutorialShown(Tutorial.FightBoss));
            Wait(1.1f);

            Assert.True(UIManager.instance.IsInputEnabled);
            // The highlight rect starts at the pickup's lower-left corner: 5 − 2/2 = 4 and 6 − 4/2
            // = 4, with the pickup's size of 2 by 4.
            Assert.Equal(new Rect(4f, 4f, 2f, 4f), trigger.tutorialUI.uiElement);
            Assert.Equal(Tutorial.FightBoss, trigger.tutorialUI.tutorialId);
            // tutorialUI is cleared so that a second showing would be visible; the second
            // SpawnBossMessage sets nothing because the tutorial was already shown.
            trigger.tutorialUI = null;
            GlobalMessagesHub.Instance.Dispatch(new SpawnBossMessage());
            Wait(1.1f);
            Assert.Null(trigger.tutorialUI);
        }

        /// <summary>
        /// Gives the generic predicate base a concrete, non-generic type so that CreateInstance can
        /// build it.
        /// </summary>
        public class SpawnBossMessagePredicate : Zaltarex.Messages.MessagePredicateBase<SpawnBossMessage> { }

        static GameObject HiddenUi<T>() where T : ShouldDrawBase
        {
            // Components are added while the object is inactive; the object is then activated and
            // one frame is stepped before it is returned.
            GameObject ui = new GameObject("ui");
            ui.SetActive(false);
            ui.AddComponent<UIController>();
            ui.AddComponent<T>();
            ui.SetActive(true);
            EngineLoop.Step(FRAME);
            return ui;
        }

        [Fact]
        public void TheUiHidesWhileAStoryPlaysAndShowsWhenItIsOver()
        {
            BootAndStart();
            GameObject ui = HiddenUi<HideDuringStory>();

            StoryController.StartStory();
            // Refresh makes the controller recheck HideDuringStory; ending the story shows the UI
            // again without another Refresh.
            ui.GetComponent<UIController>().Refresh();
            Assert.False(ui.activeSelf);
            StoryController.EndStory();

            Assert.True(ui.activeSelf);
        }

        [Fact]
        public void TheUiHidesDuringAPrestige()
        {
            BootAndStart();
            GameObject ui = HiddenUi<HideDuringPrestige>();
            List<bool> shownDuringPrestige = new List<bool>();
            // Records the UI's visibility from inside the prestige reset, after a refresh; the
            // handler stays attached to the static event once the test ends.
            PrestigeSettings.OnPrestigeReset += () =>
            {
                ui.GetComponent<UIController>().Refresh();
                shownDuringPrestige.Add(ui.activeSelf);
            };

            PrestigeSettings.Instance.Prestige();
            ui.GetComponent<UIController>().Refresh();

            // The UI was hidden during the reset and is shown again after it.
            Assert.Equal(new[] { false }, shownDuringPrestige);
            Assert.True(ui.activeSelf);
        }

        [Fact]
        public void TheMonsterCheatsEndTheStageWithTheirMonsterCertainUntilTheNextFrame()
        {
            BootAndStart();
            // Known starting chances make the restore after one frame visible.
            WorldsManager.Instance.refillManaMonsterChance.SetValue(0.1f);
            WorldsManager.Instance.skipStagesMonsterChance.SetValue(0.2f);
            List<SpawnBossMessage> bosses = Record<SpawnBossMessage>();

            // The cheat raises the chance to 1 and kills every monster of the stage, so the boss
            // fight starts; a frame later the chance is back to 0.1.
            new GameObject("mana cheat").AddComponent<CheatManaMonster>().OnClick();
            Assert.Equal(1f, WorldsManager.Instance.refillManaMonsterChance.GetValue());
            Assert.Equal(WorldsManager.Instance.CurrentWorld.MonstersInStage, WorldsManager.Instance.CurrentWorld.MonstersKilledInStage);
            Assert.True(WorldsManager.Instance.IsFightingBoss);
            EngineLoop.Step(FRAME);
            Assert.Equal(0.1f, WorldsManager.Instance.refillManaMonsterChance.GetValue());

            new GameObject("skip cheat").AddComponent<CheatSkipStagesMonster>().OnClick();
            // The skip cheat behaves the same way; each cheat leads to one boss spawn, two in all.
            Assert.Equal(1f, WorldsManager.Instance.skipStagesMonsterChance.GetValue());
            EngineLoop.Step(FRAME);

            Assert.Equal(0.2f, WorldsManager.Instance.skipStagesMonsterChance.GetValue());
            Assert.Equal(2, bosses.Count);
        }

        [Fact]
        public void TheGoopPointsCheatAddsItsPoints()
        {
            BootAndStart();

            // Set fills goopPointsToAdd before the click, and the added points count towards both
            // the balance and the lifetime total.
            Set(new GameObject("cheat").AddComponent<CheatGoopPoints>(), "goopPointsToAdd", 25).OnClick();

            Assert.Equal(25u, GameState.Instance.GoopPoints);
            Assert.Equal(25u, GameState.Instance.TotalGoopPointsEarned);
        }
    }
}
