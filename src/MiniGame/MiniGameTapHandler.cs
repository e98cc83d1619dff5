using UnityEngine;
using UnityEngine.EventSystems;

namespace MiniGame
{
    /// <summary>
    /// Takes the player's taps on the play field: the master blob attacks the point tapped, and the
    /// monster under it (the nearest within hitRadius) takes the player's damage hitDelay later,
    /// when the attack lands.
    /// </summary>
    public class MiniGameTapHandler : MonoBehaviour, IPointerDownHandler
    {

        #region Serialized Fields

        [SerializeField]
        private float hitRadius = 1f;
        [SerializeField]
        private float hitDelay = 0.2f;

        #endregion


        #region Methods

        public void OnPointerDown(PointerEventData eventData)
        {
            Vector2 position = eventData.pointerCurrentRaycast.worldPosition;
            MiniGameSpawner.instance.OnHit(position);

            MiniGameMonster target = null;
            float nearest = hitRadius;
            // Only active monsters are found, so hidden ones are never hit.
            foreach (MiniGameMonster monster in FindObjectsOfType<MiniGameMonster>())
            {
                float distance = Vector2.Distance(position, monster.transform.position);
                if (distance <= nearest)
                {
                    nearest = distance;
                    target = monster;
                }
            }

            if (target != null)
            {
                target.ApplyDamage(MiniGameSpawner.instance.playerDamage, hitDelay);
            }
        }

        #endregion
    }
}
