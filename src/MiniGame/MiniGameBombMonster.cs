/*
 * A monster whose death damages every active monster within bombRadius, bomb monsters included, by
 * a share of its own maximum HP. Awake finds the regular and bomb pools by name and keeps them in
 * static fields shared by all instances. Die runs the base death first. It then scans the children
 * of both pools and schedules each hit with a 0.2 second delay.
 */
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.Utils;


namespace MiniGame
{
    public class MiniGameBombMonster : MiniGameMonster
    {
        private static GameObjectPool regularMonstersPool;
        private static GameObjectPool bombMonstersPool;
        private static GameObjectPool blobsPool;

        #region Serialized Fields

        [Header("Bomb Damage")]
        [SerializeField]
        private float hpDamageFactor;
        [SerializeField]
        private float bombRadius;

        #endregion
        #region Methods

        #region Monobehaviour

        protected override void Awake()
        {
            base.Awake();

            // The pool search runs until both pools are found; a pool whose name contains both
            // words is stored in both fields.
            if (regularMonstersPool != null && bombMonstersPool != null)
            {
                return;
            }
            GameObjectPool[] pools = FindObjectsOfType<GameObjectPool>();
            foreach (GameObjectPool pool in pools)
            {
                if (pool.name.Contains("RegularMonsters"))
                {
                    regularMonstersPool = pool;
                }

                if (pool.name.Contains("BombMonsters"))
                {
                    bombMonstersPool = pool;
                }
            }
        }

        #endregion

        #region Protected

        protected override void Die()
        {
            base.Die();

            MiniGameMonster[] regularMonsters = regularMonstersPool.GetComponentsInChildren<MiniGameMonster>();
            // The dying monster is among the bomb monsters, but base.Die has already cleared its
            // alive flag, so ApplyDamage ignores it.
            MiniGameBombMonster[] bombMonsters = bombMonstersPool.GetComponentsInChildren<MiniGameBombMonster>();

            foreach (MiniGameMonster monster in regularMonsters)
            {
                float distance = Vector2.Distance(gameObject.transform.position, monster.gameObject.transform.position);
                if(distance <= bombRadius)
                {
                    // Example: maxHp 1000 and hpDamageFactor 0.3 deal 300 damage; the cast
                    // truncates any fraction.
                    monster.ApplyDamage((int)(maxHp * hpDamageFactor), 0.2f);
                }
            }

            foreach (MiniGameBombMonster bombMonster in bombMonsters)
            {
                float distance = Vector2.Distance(gameObject.transform.position, bombMonster.gameObject.transform.position);
                if (distance <= bombRadius)
                {
                    bombMonster.ApplyDamage((int)(maxHp * hpDamageFactor), 0.2f);
                }
            }
        }

        #endregion

        #endregion
    }
}
