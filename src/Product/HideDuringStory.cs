/*
 * Lets a UI object draw only while no story is playing, and subscribes to StoryOverMessage so the
 * controller re-checks ShouldDraw when a story ends.
 */
using UnityEngine;
using Zaltarex.UI;

namespace Product
{
	public class HideDuringStory : ShouldDrawBase, IUIMessagesSubscriber
	{
		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void Show()
		{
			ZaltarexMenu.DrawUI(gameObject, false, false, true);
		}

        public override bool ShouldDraw(object message)
        {
            return !StoryController.IsPlaying;
        }

        public void SubscribeToRefreshMessages(UIController controller)
        {
            controller.SubscribeToRefreshMessage(typeof(StoryOverMessage));        
        }

        public void SubscribeToHideMessages(UIController controller)
        {
            // do nothing
        }
    }
}
