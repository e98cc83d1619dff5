/*
 * Builds and refreshes the on-screen map segment. A draw with no message loads the segment holding
 * the stage after the saved one. A LoadMapSegmentMessage only stores the requested segment and
 * asks the map to close, and the later MapClosedMessage performs the load. Loading swaps the path
 * prefab when the prefab name changes, records the segment in the shared map model, then positions
 * and sets an icon for every waypoint and scrolls the content to the current progress.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Garden;
using Product.Settings;

namespace Product.Map
{
    public class MapLoaderView : UIView
    {
        [SerializeField]
        private Transform mapContainer;

        [SerializeField]
        private MapModel mapModel;

        [Inject(InjectionType.Assets)]
        [SerializeField]
        private GoopGardenModel gardenModel;

        private RectTransform mapContent;
        private MapSettingsModel mapSettingsModel;
        /// <summary>
        /// Holds the segment between the load request and the MapClosedMessage that acts on it.
        /// </summary>
        private IMapSegmentModel mapSegmentToLoad;

        protected override void Awake()
        {
            base.Awake();

            mapSettingsModel = ServiceLocator.Get<MapSettingsModel>();
            ScrollRect scrollRect = GetComponentInChildren<ScrollRect>();
            // The scroll content is kept so its pivot and position can be set after each load.
            mapContent = scrollRect.content;
        }

        public override void Draw(object message)
        {
            base.Draw(message);

            if (message == null)
            {
                mapSegmentToLoad = mapSettingsModel.GetModelForStage((int)GameState.Instance.Stage + 1);
                LoadMap(mapSegmentToLoad);
            }
            else
            {
                Type messageType = message.GetType();

                if (messageType == typeof(LoadMapSegmentMessage))
                {
                    LoadMapSegmentMessage loadMapSegmentMessage = message as LoadMapSegmentMessage;
                    mapSegmentToLoad = loadMapSegmentMessage.MapModel;
                    GlobalMessagesHub.Instance.Dispatch(new CloseMapMessage());
                }
                else if(messageType == typeof(MapClosedMessage))
                {
                    LoadMap(mapSegmentToLoad);
                }
            }
        }

        private void LoadMap(IMapSegmentModel mapSegmentToLoad)
        {
            GlobalMessagesHub.Instance.Dispatch(new MapLoadingMessage());

            // The old path is destroyed only when the prefab differs; segments sharing one prefab
            // reuse the existing instance and just re-run initialization.
            if (mapModel.CurrentSegmentModel.PrefabName != mapSegmentToLoad.PrefabName && mapModel.CurrentMapPathModel != null)
            {
                Destroy(mapModel.CurrentMapPathModel.gameObject);
                mapModel.CurrentMapPathModel = null;
            }

            mapModel.CurrentSegmentModel = mapSegmentToLoad;

            if (mapModel.CurrentMapPathModel == null)
            {
                GameObject mapPrefab = UIManager.GetPrefabUnderParent("Gui",
                                                                      mapSegmentToLoad.PrefabName,
                                                                      mapContainer,
                                                                      true);
                
                // Placed first among the container's children so it is drawn behind its siblings.
                mapPrefab.transform.SetAsFirstSibling();
                mapModel.CurrentMapPathModel = mapPrefab.GetComponent<MapPathModel>();
                // The last seen map stage is recorded only when a new prefab instance is built.
                mapSettingsModel.SetLastSeenMapStage(mapSegmentToLoad.EndStage);
            }

            InitializeMap();
        }

        private void InitializeMap()
        {
            int segmentStartStage = mapModel.CurrentMapPathModel.SegmentModel.StartStage;

            foreach (WaypointView mapWaypoint in mapModel.CurrentMapPathModel.MapWaypoints)
            {
                int currentStage = mapWaypoint.StageNumber;
                Vector2 position = mapModel.CurrentMapPathModel.GetPositionForStage(currentStage);
                mapWaypoint.rectTransform.anchoredPosition = position;
                UpdateWaypoint(mapWaypoint, currentStage);
            }

            // InverseLerp clamps to 0–1: for a segment of stages 1–50 with saved stage 24, next
            // stage 25 gives (25 − 1) / 49 ≈ 0.49.
            float currentMapProgress = Mathf.InverseLerp(segmentStartStage,
                                                         mapModel.CurrentMapPathModel.SegmentModel.EndStage,
                                                         GameState.Instance.Stage + 1);
            
            // The pivot's y is set to the progress before y is reset, so the content is offset in
            // proportion to how far the next stage lies through the segment.
            mapContent.pivot = new Vector2(0.5f, currentMapProgress);
            UIUtils.SetY(mapContent, 0f);
            GlobalMessagesHub.Instance.Dispatch(new MapViewInitializedMessage());
        }

        /// <summary>
        /// Picks one icon by priority: feature, equipment drop, skill point drop, garden level,
        /// then the default. Stages above EffectiveMaxStage get the hidden feature or hidden loot
        /// sprite instead, while the default icon ignores lock state.
        /// </summary>
        private void UpdateWaypoint(WaypointView waypoint, int stage)
        {
            // A stage equal to the effective max counts as unlocked.
            bool isUnlocked = stage <= GameState.EffectiveMaxStage;

            Sprite featureSprite = mapSettingsModel.GetFeatureSpriteForStage(stage);
            if (featureSprite != null)
            {
                waypoint.SetIcon(isUnlocked ? featureSprite : mapSettingsModel.HiddenFeatureSprite);
                
                return;
            }

            if (ScriptableSingleton<EquipmentDropSettings>.Instance.IsEquipmentDropStage(stage))
            {
                waypoint.SetIcon(isUnlocked ? mapSettingsModel.EquipmentSprite : mapSettingsModel.HiddenLootSprite);

                return;
            }

            if(ScriptableSingleton<SkillPointDropSettings>.Instance.IsSkillPointDropStage(stage))
            {
                waypoint.SetIcon(isUnlocked ? mapSettingsModel.SkillPointSprite : mapSettingsModel.HiddenLootSprite);

                return;
            }

            if(gardenModel.IsGardenLevelStage(stage))
            {
                waypoint.SetIcon(isUnlocked ? mapSettingsModel.GardenSprite : mapSettingsModel.HiddenFeatureSprite);

                return;
            }

            waypoint.SetIcon(mapSettingsModel.DefaultWaypointSprite);
        }
    }
}
