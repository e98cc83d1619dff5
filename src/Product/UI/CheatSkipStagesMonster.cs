/*
 * Debug button that forces the skip-stages monster chance to 1, starts the current world's boss
 * fight, then puts the earlier chance back.
 */
using Product.Gameplay;
using Product.Parameters;
using Zaltarex;
using Zaltarex.UI;

namespace Product.UI
{
    public class CheatSkipStagesMonster : NormalButton
    {
        public override void OnClick()
        {
            World currentWorld = WorldsManager.Instance.CurrentWorld;
            ModifiableFloatParameter skipStagesMonsterChance = WorldsManager.Instance.skipStagesMonsterChance;
            float originalChance = skipStagesMonsterChance.GetValue();
            skipStagesMonsterChance.SetValue(1f);

            // The stage is marked as fully cleared first, since FightBoss is called on a stage
            // whose monsters all count as killed.
            currentWorld.MonstersKilledInStage = currentWorld.MonstersInStage;
            currentWorld.FightBoss();
            // The saved chance is captured by this closure and reapplied on a later update, not
            // right after FightBoss returns.
            GameController.Instance.ExecuteOnUpdate(() =>
            {
                skipStagesMonsterChance.SetValue(originalChance);
            });
        }
    }
}
