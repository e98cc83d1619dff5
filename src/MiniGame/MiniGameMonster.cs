/*
 * A pooled monster with HP, a health bar and text, and Spine animations, which releases reward
 * blobs on death and then hides itself. Activate reads the maximum HP from the pool parameters and
 * derives, from the shared MiniGameSpawner settings, how many blobs to spawn and how much they
 * carry. ApplyDamage schedules delayed hits that play the hit animation and lower HP. Die counts
 * the kill, borrows blobs from the pool found in Awake and plays the death effect. Subclasses
 * extend Die with extra effects.
 */
using Spine.Unity;
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.Utils;


namespace MiniGame
{
    public class MiniGameMonster : PoolableTransform
    {
        /// <summary>
        /// Shared by all monsters and set once, to the first pool whose name contains "Blob".
        /// </summary>
        private static GameObjectPool blobsPool;

        #region Serialized Fields

        [SerializeField]
        private ProgressBarBase hpBar;
        [SerializeField]
        private TextComponent hpText;
        [SerializeField]
        private ParticleSystem dieParticleEffect;
        [SpineAnimation]
        [SerializeField]
        private string idleAnimation;
        [SpineAnimation]
        [SerializeField]
        private string hitAnimation;
        [SpineAnimation]
        [SerializeField]
        private string deathAnimation;
        /// <summary>
        /// Public so other code can read it; bomb monsters size their blast damage from it.
        /// </summary>
        [ReadOnly]
        public int maxHp;
        [SerializeField]
        private int hp;
        [ReadOnly]
        [SerializeField]
        private int blobsToSpawn;
        [ReadOnly]
        [SerializeField]
        private int blobsToReward;
        [SerializeField]
        private float hideDelay = 0.5f;

        #endregion


        #region Private Fields

        private SkeletonAnimation skeleton;
        /// <summary>
        /// Set by Activate and cleared by the killing hit and by Die, so damage after death is
        /// ignored.
        /// </summary>
        private bool isAlive;

        #endregion


        #region Methods

        #region Monobehaviour

        protected virtual void Awake()
        {
            skeleton = GetComponentInChildren<SkeletonAnimation>();

            if (blobsPool != null)
            {
                return;
            }
            GameObjectPool[] pools = FindObjectsOfType<GameObjectPool>();
            foreach (GameObjectPool pool in pools)
            {
                if (pool.name.Contains("Blob"))
                {
                    blobsPool = pool;
                    break;
                }
            }
        }

        #endregion

        #region Public

        public override int Activate(params object[] activateParams)
        {
            int index = base.Activate(activateParams);

            maxHp = (int)activateParams[index++];

            hp = maxHp;

            hpText.Text = hp.ToString();
            hpBar.CurrentProgress = 1;

            // AnimationState can be null before the skeleton is set up, so idle is only set when
            // it exists.
            if (skeleton.AnimationState != null)
            {
                skeleton.AnimationState.SetAnimation(0, idleAnimation, true);
            }

            isAlive = true;

            // Example: maxHp 11 with hpToBlobsCountFactor 0.3 gives 1 + floor(3) = 4, and maxHp 1
            // gives 1.
            blobsToReward = 1 + Mathf.FloorToInt((maxHp - 1) * MiniGameSpawner.instance.hpToBlobsCountFactor);

            // InverseLerp clamps, so t stays in 0..1 even for HP outside startHp..DesiredMaxHp.
            float t = Mathf.InverseLerp(MiniGameSpawner.instance.startHp, MiniGameSpawner.instance.DesiredMaxHp, maxHp);

            // Example: t 0.5 with 3 and 5 blobs gives floor(4) = 4; only t = 1 reaches the
            // maximum.
            blobsToSpawn = Mathf.FloorToInt(MiniGameSpawner.instance.minBlobsToSpawn +
                (MiniGameSpawner.instance.maxBlobsToSpawn - MiniGameSpawner.instance.minBlobsToSpawn) * t);

            // Size grows with blob count: 3 blobs give scale 1.2, 5 give 1.6.
            MathsUtils.SetScale(transform, blobsToSpawn * 0.2f + 0.6f);

            dieParticleEffect.gameObject.SetActive(false);
            return index;
        }
        public void ApplyDamage(int damage, float delay)
        {
            // Alive is checked when the hit is scheduled and again when it lands, after the delay.
            if (!isAlive)
            {
                return;
            }
            CoroutineUtils.DelaySeconds(this, () =>
            {
                if (!isAlive) return;
                skeleton.AnimationState.SetAnimation(0, hitAnimation, false);
                // OnHitAnimationComplete returns the monster to idle once the hit animation
                // finishes.
                skeleton.AnimationState.Complete += OnHitAnimationComplete;

                hp -= damage;
                // A killing hit clamps hp to 0 so the text and bar never show negative values.
                isAlive = hp > 0;

                if (!isAlive)
                {
                    hp = 0;
                    Die();
                }

                hpText.Text = hp.ToString("#,##0");
                hpBar.CurrentProgress = (float)hp / maxHp;
            }, delay);


        }

        #endregion


        #region Protected

        protected virtual void Die()
        {
            MiniGameSpawner.instance.killed++;

            isAlive = false;
            // Hide is delayed by hideDelay so the death animation and particles can play first.
            CoroutineUtils.DelaySeconds(this, Hide, hideDelay);
            Vector2 position = transform.position;
            Vector2 offset = Vector2.zero;
            // Blobs are laid in a row one unit wide: for 4 blobs the offset is 0.25, and the blobs
            // sit at -0.5, -0.25, 0 and 0.25 from the monster.
            if (blobsToSpawn > 1)
            {
                offset = Vector2.right / blobsToSpawn;
                position -= offset * blobsToSpawn / 2f;
            }

            for (int i = 0; i < blobsToSpawn; i++)
            {

                // Integer division plus one: a reward of 4 over 4 blobs gives each blob 2.
                int reward = blobsToReward / blobsToSpawn + 1;

                // Each blob gets a random upward nudge of up to 0.6 and passes its reward as the
                // parameter MiniGameBlob.Activate reads.
                blobsPool.Borrow<MiniGameBlob>(position + Vector2.up * Random.value * 0.6f, reward);
                position += offset;
            }

            skeleton.AnimationState.SetAnimation(0, deathAnimation, false);
            dieParticleEffect.gameObject.SetActive(true);
            dieParticleEffect.Play();
        }

        #endregion


        #region Private

        private void Hide()
        {
            gameObject.SetActive(false);
        }

        private void OnHitAnimationComplete(Spine.TrackEntry trackEntry)
        {
            // Complete also fires for other animations, so only the hit animation's completion
            // unsubscribes and returns to idle.
            if (trackEntry.Animation.Name != hitAnimation)
            {
                return;
            }
            skeleton.AnimationState.Complete -= OnHitAnimationComplete;
            skeleton.AnimationState.SetAnimation(0, idleAnimation, true);
        }

        #endregion

        #endregion
    }
}
