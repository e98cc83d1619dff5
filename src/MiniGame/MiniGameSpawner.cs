/*
 * Runs the main round. It holds the static instance and the tuning values that monsters, blobs and
 * the second spawners read. It spawns regular monsters on a random cycle, counts the round down
 * while shrinking the portal, and resets everything once time is more than three seconds past
 * zero. Its Awake must run before any monster or blob activates, since they read instance. Other
 * classes write the spawnedSoFar, saved and killed counters, and this class shows saved and killed
 * each frame.
 */
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.UI;
using Zaltarex.Utils;


namespace MiniGame
{
    public class MiniGameSpawner : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; other classes reach the tuning values and counters through it.
        /// </summary>
        public static MiniGameSpawner instance;

        [SerializeField]
        private MiniGameSecondSpawner topSpawner;
        [SerializeField]
        private MiniGameSecondSpawner bombSpawner;

        [SerializeField]
        private GameObjectPool monstersPool;
        [SerializeField]
        private ProgressBarBase timer;
        [SerializeField]
        private TextComponent timeText;
        [SerializeField]
        private TextComponent savedText;
        [SerializeField]
        private TextComponent killedText;

        [Header("Portal")]
        [SerializeField]
        private Transform portal;

        [Header("Attack")]
        [SerializeField]
        private Rigidbody2D master; 

        [Header("Spawning")]
        [SerializeField]
        private MathsUtils.FloatRange spawnInterval;
        [SerializeField]
        private MathsUtils.Vector2Range spawnRange1;
        [SerializeField]
        private MathsUtils.Vector2Range spawnRange2;

        [Header("Monsters")]
        public float startHp;
        [SerializeField]
        private int clanLevel = 1;
        [SerializeField]
        private float clanLevelExpo = 2.2f;
        [SerializeField]
        private float clanLevelCoef = 250;
        public float minPortalScale = 0.2f;

        /// <summary>
        /// Current round length: time monsters add to it, and ResetGame restores it from roundTime.
        /// </summary>
        public float gameTime;
        private float roundTime;
        public int playerDamage = 1;

        [Header("Blobs")]
        public float minFallTime = 0.5f;
        public float fallTimeFactor = 0.1f;
        public float rotationFactor = 2f;
        public float hpToBlobsCountFactor = 0.3f;
        public int minBlobsToSpawn = 3;
        public int maxBlobsToSpawn = 5;
        [Range(0, 1)]
        [SerializeField]
        private float hpMeanPercent = 0.8f;

        [Header("Debug")]
        [ReadOnly]
        public int spawnedSoFar;
        [ReadOnly]
        public int saved;
        [ReadOnly]
        public int killed;
        /// <summary>
        /// Negative once the round has ended; blobs read it to decide whether to add their reward.
        /// </summary>
        [ReadOnly]
        public float timeLeft;

        private Spine.Unity.SkeletonAnimation masterSpine;

        private float startTime;

        #region Methods

        #region Monobehaviour
        protected void Awake()
        {
            instance = this;

            CoroutineUtils.DelaySeconds(this, Spawn, 0.2f);

            masterSpine = master.GetComponentInChildren<Spine.Unity.SkeletonAnimation>();

            roundTime = gameTime;
            // ResetGame sets startTime to now, and the next line moves it half a second later, so
            // the first round's clock starts after a short pause.
            ResetGame();
            startTime = Time.time + 0.5f;
        }
        private void ResetGame()
        {
            startTime = Time.time;
            gameTime = roundTime;
            timer.CurrentProgress = 1;
            timeText.Text = gameTime.ToString("N1");

            // Also clears the blobs in flight and both second spawners so a new round starts empty.
            monstersPool.ReturnAll();
            System.Array.Find(FindObjectsOfType<GameObjectPool>(), pool => pool.name.Contains("Blob")).ReturnAll();

            spawnedSoFar = 0;
            saved = 0;
            killed = 0;

            topSpawner.ResetGame();
            bombSpawner.ResetGame();
        }

        protected void Update()
        {
            // timeLeft goes negative after the round, and Update keeps running until it drops
            // below -3.
            float time = (Time.time - startTime);
            timeLeft = gameTime - time;
            if (timeLeft < -3)
            {
                ResetGame();
                return;
            }
            // t runs from 1 at the start to 0 at time out, shrinking the portal from full size
            // toward minPortalScale.
            float t = Mathf.Clamp01(timeLeft / gameTime);
            float easeT = EaseUtils.SimpleEaseIn(t);
            float scale = Mathf.Lerp(minPortalScale, 1f, easeT);

            // After time out the portal closes from minPortalScale to nothing over half a second:
            // at timeLeft -0.25 the ease input is 0.5.
            if (timeLeft <= 0)
            {
                if (timeLeft > -0.5f)
                {
                    easeT = timeLeft / -0.5f;
                    easeT = EaseUtils.SimpleEaseOut(easeT);
                    scale = Mathf.Lerp(minPortalScale, 0, easeT);
                }
                else
                {
                    scale = 0;
                }
            }

            MathsUtils.SetScale(portal, scale);

            timer.CurrentProgress = t;
            timeText.Text = timeLeft.ToString("N1");
            savedText.Text = saved.ToString();
            killedText.Text = killed.ToString();
        }

        #endregion

        #region Private

        private void Spawn()
        {
            // Each spawn picks one of the two ranges with even odds.
            Vector2 position = RandomUtils.Range(RandomUtils.RandBool(0.5f) ? spawnRange1 : spawnRange2);

            int hp = GetHp();

            spawnedSoFar++;
            monstersPool.Borrow<MiniGameMonster>(position, hp);

            CoroutineUtils.DelaySeconds(this, Spawn, RandomUtils.Range(spawnInterval));
        }

        /// <summary>
        /// Example: clanLevel 2, exponent 2.2 and coefficient 250 give about 4.59 × 250 ≈ 1149.
        /// </summary>
        public float DesiredMaxHp => Mathf.Pow(clanLevel, clanLevelExpo) * clanLevelCoef;

        private int GetHp()
        {
            return Mathf.FloorToInt(RandomUtils.GaussianRange(startHp, DesiredMaxHp,
                Mathf.Lerp(startHp, DesiredMaxHp, hpMeanPercent)));
        }

        public void OnHit(Vector2 position)
        {
            // The master gets a small 0.5 velocity toward the hit point and is then placed on it.
            master.velocity = MathsUtils.GetWithMagnitude(position - master.position, 0.5f);
            master.position = position;

            masterSpine.AnimationState.SetAnimation(0, "Attack1", false);
        }

        #endregion

        #endregion
    }
}
