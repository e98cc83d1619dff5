using UnityEngine;
using Zaltarex.Collections;
using Zaltarex.UI;

namespace Product.Garden
{
    /// <summary>
    /// The collection page of one garden level: its flowers, from the pool. A collection message
    /// sets the level; a plain refresh keeps it.
    /// </summary>
    [RequireComponent(typeof(GameObjectPool))]
    public class GardenCollectionView : UIView, IUIMessagesSubscriber
    {
        [SerializeField] private int gardenLevel;

        private GameObjectPool pool;

        public int GardenLevel
        {
            get { return gardenLevel; }
        }

        public override void OneTimeInitialization()
        {
            // RequireComponent keeps the pool on this object, so Draw can rely on it.
            pool = GetComponent<GameObjectPool>();
        }

        public override void Draw(object message)
        {
            base.Draw(message);

            IGardenCollectionMessage collectionMessage = message as IGardenCollectionMessage;
            // A refresh without a collection message keeps the last level, or the serialized one
            // before any message.
            if (collectionMessage != null)
                gardenLevel = collectionMessage.GardenLevel;

            // Everything from the previous draw goes back first, so old flowers never stay next to
            // the new ones.
            pool.ReturnAll();
            foreach (GardenFlowerModel flower in GardenFlowersCollectionModel.GetFlowers(gardenLevel))
                pool.Borrow<PoolableFlowerModel>(flower);
        }

        public void SubscribeToRefreshMessages(UIController controller)
        {
            controller.SubscribeToRefreshMessage(typeof(ShowGardenCollectionMessage));
            controller.SubscribeToRefreshMessage(typeof(RequestShowGardenCollectionMessage));
        }

        public void SubscribeToHideMessages(UIController controller)
        {
        }
    }
}
