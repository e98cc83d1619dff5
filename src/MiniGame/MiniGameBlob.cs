/*
 * Moves a reward blob from where it was spawned toward the scene object named "Portal", then
 * either adds its reward to the saved total or, once the round is over, lets it fall and spin.
 * Activate reads the reward from the pool parameters after the base class has taken its own. It
 * reads the start from the transform and sets a flight time from the vertical gap. Update then
 * eases position, scale and rotation between those start and end times. Tuning values and the
 * saved total live on the shared MiniGameSpawner instance, which must exist before a blob
 * activates.
 */
using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.Gameplay;
using Zaltarex.Utils;

namespace MiniGame
{

    public class MiniGameBlob : PoolableTransform
    {

        #region Fields
        private Vector2 startPosition;
        /// <summary>
        /// Shared by every blob and looked up once: Awake skips the lookup when its y is already
        /// non-zero, so a portal at exactly y = 0 makes every Awake repeat it.
        /// </summary>
        private static Vector2 targetPosition;
        [SerializeField]
        private float startTime;
        [SerializeField]
        private float endTime;
        [SerializeField] [ReadOnly]
        private int reward;
        private float rotationPhase;

        #endregion


        #region Methods

        #region Monobehaviour

        protected void Awake()
        {
            if (!Mathf.Approximately(targetPosition.y, 0))
            {
                return;
            }

            GameObject portal = GameObject.Find("Portal");
            targetPosition = portal.transform.position;
        }

        #endregion

        #region Public

        public override int Activate(params object[] activateParams)
        {
            int index = base.Activate(activateParams);

            reward = (int)activateParams[index++];

            startPosition = transform.position;

            float distance = Mathf.Abs(targetPosition.y - startPosition.y);
            // Example: a 10-unit climb with fallTimeFactor 0.1 and minFallTime 0.5 takes 1.5
            // seconds.
            float upFlyTime = distance * MiniGameSpawner.instance.fallTimeFactor + MiniGameSpawner.instance.minFallTime;

            startTime = Time.time;
            endTime = startTime + upFlyTime;

            rotationPhase = Random.value;

            return index;
        }

        #endregion

        #region Private

        protected void Update()
        {
            float normalizedTime = Mathf.InverseLerp(startTime, endTime, Time.time);

            if (normalizedTime >= 1)
            {
                // A negative timeLeft means the round has ended, so the blob is not added to the
                // saved total and instead sinks at 2 units per second while spinning.
                if (MiniGameSpawner.instance.timeLeft < 0)
                {
                    transform.Translate(0, -Time.deltaTime * 2, 0);

                    transform.Rotate(0, 0, Time.deltaTime * 360 * MiniGameSpawner.instance.rotationFactor);
                }
                else
                {
                    gameObject.SetActive(false);
                    MiniGameSpawner.instance.saved += reward;
                }

                return;
            }

            float normalizedTimeY = EaseUtils.SimpleEaseIn(normalizedTime);

            // Squaring the eased value makes the sideways move and the growth lag behind the
            // climb: an eased 0.5 gives an x share of 0.25.
            float normalizedTimeX = normalizedTimeY * normalizedTimeY;

            transform.position = new Vector2(Mathf.Lerp(startPosition.x, targetPosition.x, normalizedTimeX), 
                Mathf.Lerp(startPosition.y, targetPosition.y, normalizedTimeY));
            // Scale grows from 0.75 at launch to 3.75 on arrival.
            MathsUtils.SetScale(transform, 0.75f + normalizedTimeX * 3);

            float normalizedTimeRotation = EaseUtils.EaseOut(normalizedTime);
            // rotationPhase offsets each blob's angle by a random part of a turn, scaled by
            // rotationFactor like the rest of the spin.
            float rot = (normalizedTimeRotation + rotationPhase) * 360 * MiniGameSpawner.instance.rotationFactor;
            MathsUtils.SetZRotation(transform, rot);
        }

        #endregion

        #endregion
    }
}
