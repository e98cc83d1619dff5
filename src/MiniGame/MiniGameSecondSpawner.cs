/*
 * Borrows monsters from its own pool at random positions and random intervals, either regular or
 * bomb monsters as set. Their HP is drawn between the shared spawner's startHp and DesiredMaxHp.
 * Spawning starts 0.2 seconds after Awake, and each spawn schedules the next. ResetGame only
 * returns the pool's monsters and leaves the cycle running.
 */
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.Utils;

namespace MiniGame
{
    public class MiniGameSecondSpawner : MonoBehaviour
    {

        #region Serialized Fields

        [SerializeField]
        private GameObjectPool monstersPool;
        [SerializeField]
        private bool spawnBombMonsters;

        [Header("Spawning")]
        [SerializeField]
        private MathsUtils.FloatRange spawnInterval;
        [SerializeField] 
        private MathsUtils.Vector2Range spawnRange;
        [Range(0, 1)]
        [SerializeField]
        private float hpMeanPercent = 0.8f;

        #endregion


        #region Methods

        #region Monobehaviour

        protected void Awake()
        {
            CoroutineUtils.DelaySeconds(this, Spawn, 0.2f);
        }

        #endregion

        #region Private

        public void ResetGame()
        {
            monstersPool.ReturnAll();
        }

        private void Spawn()
        {
            Vector2 position = RandomUtils.Range(spawnRange);

            int hp = GetHp();

            // Adds to the shared count, which MiniGameSpawner clears on each reset.
            MiniGameSpawner.instance.spawnedSoFar++;

            if (spawnBombMonsters)
            {
                monstersPool.Borrow<MiniGameBombMonster>(position, hp);
            }
            else
            {
                monstersPool.Borrow<MiniGameMonster>(position, hp);
            }
            CoroutineUtils.DelaySeconds(this, Spawn, RandomUtils.Range(spawnInterval));
        }

        private int GetHp()
        {
            // Passes the HP range and the point hpMeanPercent of the way along it, 900 for 100,
            // 1100 and 0.8, and floors the result.
            return Mathf.FloorToInt(RandomUtils.GaussianRange(MiniGameSpawner.instance.startHp, MiniGameSpawner.instance.DesiredMaxHp, 
                Mathf.Lerp(MiniGameSpawner.instance.startHp, MiniGameSpawner.instance.DesiredMaxHp, hpMeanPercent)));
        }

        #endregion

        #endregion
    }
}
