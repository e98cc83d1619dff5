/*
 * Tracks which map segment is current and turns next/previous map requests into segment load
 * messages. On game awake it picks the segment for the stage after the saved one and subscribes to
 * both request messages. OnMessage asks the map settings for the neighbouring segment and
 * dispatches a LoadMapSegmentMessage, leaving the actual loading to whoever handles that message.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;

namespace Product.Map
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Map/MapController")]
    public class MapController : ZaltarexScriptableObject,
                                 IMessageHandler
    {
        [SerializeField]
        private MapModel mapModel;

        private MapSettingsModel mapSettingsModel;

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            mapSettingsModel = ServiceLocator.Get<MapSettingsModel>();

            // The lookup uses the stage after the saved one: saved stage 12 looks up stage 13.
            mapModel.CurrentSegmentModel = mapSettingsModel.GetModelForStage((int)GameState.Instance.Stage + 1);

            GlobalMessagesHub.Instance.Subscribe<ShowNextMapMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<ShowPreviousMapMessage>(this);
        }

        protected void OnDestroy()
        {
            GlobalMessagesHub.Instance.Unsubscribe<ShowNextMapMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<ShowPreviousMapMessage>(this);
        }

        public void OnMessage<T>(T message) where T : class
        {
            System.Type messageType = message.GetType();

            if (messageType == typeof(ShowNextMapMessage))
            {
                // This only requests the load; CurrentSegmentModel is left unchanged here.
                IMapSegmentModel nextMapSegmentModel = mapSettingsModel.GetNextModel(mapModel.CurrentSegmentModel);
                GlobalMessagesHub.Instance.Dispatch(new LoadMapSegmentMessage(nextMapSegmentModel));
            }
            else if (messageType == typeof(ShowPreviousMapMessage))
            {
                IMapSegmentModel previousSegmentModel = mapSettingsModel.GetPreviousModel(mapModel.CurrentSegmentModel);
                GlobalMessagesHub.Instance.Dispatch(new LoadMapSegmentMessage(previousSegmentModel));
            }
        }
    }
}
