/*
 * Calls Refresh on its UI controller whenever the mana model reports a mana or mana-cap change.
 * Start fetches the model, the first Draw subscribes, and OnDisable unsubscribes.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Settings;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;
using Product.Settings;

namespace Product
{
	public class ManaChangeRefresher : UIView
	{
		private bool didRegisterToEvents;
		private ManaModel manaModel;

		protected void Start()
		{
			manaModel = ServiceLocator.Get<ManaModel>();
		}

		public override void Draw(object message)
		{
			base.Draw(message);
			
			// The flag stops repeated draws from adding duplicate handlers; OnDisable clears it,
			// so the next Draw subscribes again.
			if (!didRegisterToEvents)
			{
				manaModel.OnManaChanged += OnManaEvent;
				manaModel.OnManaCapChanged += OnManaEvent;
				didRegisterToEvents = true;
			}
		}
		
		protected void OnDisable()
		{
			manaModel.OnManaChanged -= OnManaEvent;
			manaModel.OnManaCapChanged -= OnManaEvent;
			didRegisterToEvents = false;
		}
		
		private void OnManaEvent(float mana)
		{
			controller.Refresh();
		}

	}
}
