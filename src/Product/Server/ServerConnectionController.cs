using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Product.Garden;

namespace Product.Server
{
    /// <summary>
    /// The game's link to its server: hands out the server (the MockServerAPI stand-in), tells
    /// whether the server is down for maintenance, and brings the garden back in line with the
    /// server's copy.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Server/Server Connection Controller")]
    public class ServerConnectionController : ZaltarexScriptableObject
    {
        [SerializeField] private string databaseUrl;
        [SerializeField] private string functionsUrl;

        private ServerMaintenanceModel maintenanceModel;

        public iServerAPI ServerAPI
        {
            get { return MockServerAPI.Instance; }
        }

        /// <summary>
        /// True while the maintenance model holds the time the server is back.
        /// </summary>
        public bool IsServerMaintenance
        {
            get { return maintenanceModel.ServerBackTimestamp != 0; }
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            maintenanceModel = ServiceLocator.Get<ServerMaintenanceModel>();
            // Nothing waits for the server to be ready: each call answers with its own error.
            ServerAPI.Initialize(databaseUrl, functionsUrl, Application.version, isInitialized => { });
        }

        public void MaintenanceOver()
        {
            maintenanceModel.ServerBackTimestamp = 0;
        }

        /// <summary>
        /// The text to show for a failed call from origin. A server down starts the maintenance countdown
        /// and a version too low asks for an update.
        /// </summary>
        public string ReportError(string origin, ParamsBase response)
        {
            if (response.serverError == ServerErrorEnum.ServerDown)
            {
                maintenanceModel.ServerBackTimestamp = (int)response.serverBackTime;
                GlobalMessagesHub.Instance.Dispatch(new ServerDownMessage(response.serverBackTime));
            }
            else if (response.serverError == ServerErrorEnum.VersionTooLow)
            {
                GlobalMessagesHub.Instance.Dispatch(VersionTooLowMessage.instance);
            }
            return ServerErrorMessagesModel.GetErrorMessage(origin, response.serverError, response.errorMessage);
        }

        /// <summary>
        /// Replaces the saved garden patches and flowers with the server's, then tells that the
        /// inventory was synced and which flowers the garden got. A failed read leaves the garden as it is.
        /// </summary>
        public void ForceSyncGarden()
        {
            ServerAPI.GetInventory(response =>
            {
                if (response.serverError != ServerErrorEnum.Success)
                {
                    return;
                }
                Dictionary<string, object> inventory = ((GetInventoryCallbackParameters)response).inventoryData;
                GameState.Instance.GardenPatches = (List<GameState.GardenPatch>)inventory[InventoryType.GardenPatch.ToString()];
                GameState.Instance._GardenFlowers = (List<GameState.GardenFlower>)inventory[InventoryType.GardenFlower.ToString()];
                GameStateManager.Save();
                GlobalMessagesHub.Instance.Dispatch(SyncedInventoryWithServerMessage.instance);
                List<int> flowers = GameState.Instance._GardenFlowers.ConvertAll(flower => (int)flower.Order);
                GlobalMessagesHub.Instance.Dispatch(new FlowersUpdatedFromServerMessage(flowers));
            });
        }
    }
}
