using UnityEngine;

namespace MiniGame
{
    public class MiniGameTimeMonster : MiniGameMonster
    {


		#region Serialized Fields

		[SerializeField]
        private float timeBonus;

        #endregion


        #region Methods

        #region Protected

        protected override void Die()
        {
            base.Die();

            // Each kill extends this round by timeBonus, after base.Die has counted it; ResetGame
            // restores the round length.
            MiniGameSpawner.instance.gameTime += timeBonus;
        }

        #endregion

        #endregion
    }
}
