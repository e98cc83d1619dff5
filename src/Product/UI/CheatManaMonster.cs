/*
 * Debug button that starts the current world's boss fight with the refill-mana monster chance
 * forced to 1. The original chance is restored later.
 */
using Product.Gameplay;
using Product.Parameters;
using Zaltarex;
using Zaltarex.UI;

namespace Product.UI
{
    public class CheatManaMonster : NormalButton
    {
        public override void OnClick()
        {
            World currentWorld = WorldsManager.Instance.CurrentWorld;
            ModifiableFloatParameter manaMonsterChance = WorldsManager.Instance.refillManaMonsterChance;
            float originalChance = manaMonsterChance.GetValue();
            manaMonsterChance.SetValue(1f);

            // The kill count is made equal to the stage total before FightBoss, so the fight
            // starts from a finished stage.
            currentWorld.MonstersKilledInStage = currentWorld.MonstersInStage;
            currentWorld.FightBoss();
            // The restore is deferred through ExecuteOnUpdate, so the chance stays at 1 until that
            // callback runs.
            GameController.Instance.ExecuteOnUpdate(() =>
            {
                manaMonsterChance.SetValue(originalChance);
            });
        }
    }
}
