using UnityEngine;

using System;
using System.Collections.Generic;

using Zaltarex.Collections;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;

using Product.UI;
using Product.Settings;

namespace Product
{
    /// <summary>
    /// <see cref="UIView"/> for a scrolling list of <see cref="PoolableGoopModel"/>s. Manages drawings 
    /// onscreen <see cref="ModifiableGoopModelProxy"/>s.
    /// </summary>
    [RequireComponent(typeof(GameObjectPool))]
    public class GoopListView : UIView, IUIMessagesSubscriber
    {
        /// <summary>
        /// The predicate used to determine whether or not to select a specific goop.
        /// </summary>
        [ImplementsAllInterfaces(typeof(IGoopMessagePredicate))]
        [SerializeField] UnityEngine.Object requestSelectGoopMessagePredicate;
        /// <summary>
        /// The goop that's used to keep track of the specifically select goop.
        /// </summary>
        [SerializeField] ModifiableGoopModelProxy selectedGoop;

        GameObjectPool pool;

        public override void OneTimeInitialization()
        {
            // The pool is fetched here, not in Awake, so Draw depends on OneTimeInitialization
            // having run first.
            pool = GetComponent<GameObjectPool>();

            // Return all borrowed resources on init.
            pool.ReturnAll();
        }

        public override void Draw(object message)
        {
            base.Draw(message);

            if (message != null)
            {
                Type messageType = message.GetType();

                // Try to select a specific goop.
                if (requestSelectGoopMessagePredicate != null && selectedGoop != null && messageType == (requestSelectGoopMessagePredicate as IGoopMessagePredicate).GetMessageType())
                {
                    IGoopMessage goopMessage = message as IGoopMessage;

                    SetSelectedGoop(goopMessage.GoopOrder);

                    // Dispatch that message has been handled.
                    IRequestMessage req = message as IRequestMessage;
                    // Only messages that are also request messages get a success response; other
                    // matching messages are handled silently.
                    if (req != null)
                        GlobalMessagesHub.Instance.Dispatch(req.GenerateSuccessResponseMessage());

                    return;
                }
            }

            // Return all borrowed 
            pool.ReturnAll();

            // Draw all of the available goops
            List<PetShardSettings> allGoops = PetShardSettings.allShards;
            // The loop stops at the first shard with level 0, so shards are assumed ordered with
            // all unlocked ones first; a later unlocked shard is not shown.
            for (int i = 0; i < allGoops.Count; i++)
            {
                PetShardSettings shard = allGoops[i];
                if (shard.Level == 0)
                    break;

                PoolableGoopModel displayedGoop = ShowGoop(shard);

                // Sets the sibling index from the shard's place in the list, so pooled objects
                // that are reused keep the shard order on screen.
                displayedGoop.transform.SetSiblingIndex(i);
            }
        }

        public void SubscribeToRefreshMessages(UIController controller)
        {
            if (requestSelectGoopMessagePredicate != null)
                controller.SubscribeToRefreshMessage((requestSelectGoopMessagePredicate as IGoopMessagePredicate).GetMessageType());

            controller.SubscribeToRefreshMessage(typeof(PetShardUpgradedMessage));
        }
        public void SubscribeToHideMessages(UIController controller)
        { }

        PoolableGoopModel ShowGoop(IGoopModel goopModel)
        {
            return pool.Borrow<PoolableGoopModel>(goopModel);
        }

        void SetSelectedGoop(int goopOrder)
        {
            // Kept so the item that was selected before is redrawn as deselected.
            IGoopModel originalItem = selectedGoop.Goop;

            selectedGoop.SetGoop(PetShardSettings.GetShard(goopOrder));

            //more performant than iterating over the borrowed object and checking componentAt order every tween frame
            foreach (GameObject toRefresh in pool.pool)
            {
                IGoopModel toRefreshItem = toRefresh.GetComponent<IGoopModel>();

                // Only the old and new selected items are redrawn, matched by Order. This walks
                // every pooled object, including returned ones.
                if ((originalItem != null && originalItem.Order == toRefreshItem.Order) || goopOrder == toRefreshItem.Order)
                    ZaltarexMenu.DrawUI(toRefresh, false);
            }
        }
    }
}
