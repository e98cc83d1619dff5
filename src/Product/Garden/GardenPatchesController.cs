/*
 * Runs the garden patch actions (unlock, assign goop, claim and speed-up) as round trips between
 * the global message hub, the server API and local state. OnGameAwake subscribes to the request
 * messages. Each request goes to the server with a callback, and the response handler updates the
 * patch and flower models and GameState, saves, dispatches the request's own success or failure
 * message and logs analytics. pendingClaimPatches and isPendingPatchUnlock drop repeat requests
 * while one is in flight, and GameState.GemsPaidToServer holds gems sent but not yet answered.
 * First-time harvests queue in pendingFirstTimeHarvestModel and pay out as each popup closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Engagement;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Product.Server;
using Zaltarex.Utils;
using Fabric.Answers;
using Zaltarex.UI.Messages;
using Zaltarex.Purchasing;
using Zaltarex.Reporting;

namespace Product.Garden {
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Garden Patches Controller", fileName = "GardenPatchesController")]
    public class GardenPatchesController : ZaltarexScriptableObject, IMessageHandler {
        /// <summary>
        /// Number of slots in pendingClaimPatches. Patch numbers 1 to 6 map to indexes 0 to 5. Any
        /// other number skips the in-flight guard but is still sent to the server.
        /// </summary>
        private const int TOTAL_PATCHES = 6;

        // last harvest information
        [Inject(Zaltarex.Utils.InjectionType.Assets)]
        [SerializeField]
        PendingFirstTimeHarvestModel pendingFirstTimeHarvestModel;
        /// <summary>
        /// Receives the flower order of each RequestOpenFlowerInfoMessage through SetFlower.
        /// </summary>
        [Inject(Zaltarex.Utils.InjectionType.Assets)]
        [SerializeField]
        GardenFlowerInfoModel flowerInfoModel;

        // current state
        GardenPatchesModel patchesModel;
        /// <summary>
        /// Both this field and patchesModel come from the ServiceLocator in OnGameAwake, so every
        /// handler depends on that having run.
        /// </summary>
        ServerConnectionController serverConnectionController;

        //  unlocking patches is idempotent
        bool[] pendingClaimPatches;
        /// <summary>
        /// Set while an unlock request awaits its server answer. A second unlock during that time
        /// returns at once and is not queued. One flag covers every patch, so only one unlock of
        /// any patch can be in flight.
        /// </summary>
        bool isPendingPatchUnlock = false;

        public GardenPatchesController() {

        }

        /// <summary>
        /// Resolves the services, resets the price list and subscribes to the garden messages. The
        /// config message dispatched in OnGameLateAwake reaches this controller only if these
        /// subscriptions already exist.
        /// </summary>
        public override void OnGameAwake() {
            patchesModel = ServiceLocator.Get<GardenPatchesModel>();
            // PatchPrices grows only in the config handler, which appends one price per config
            // patch, so it is emptied first.
            patchesModel.PatchPrices.Clear();
            serverConnectionController = ServiceLocator.Get<ServerConnectionController>();

            GlobalMessagesHub.Instance.Subscribe<GotGoopGardenConfigMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestUnlockGardenPatchMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<PurchasedWithCurrencyMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestAssignGoopToPatchMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestClaimPatchRewardMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestGardenSpeedUpHarvestMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<ClaimedPatchRewardMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestOpenFlowerInfoMessage>(this);
            // ScheduleNotifications runs each time the notifications manager raises this event.
            // OnDestroy detaches it.
            NotificationsManager.OnBeforeActualScheduleNotifications += ScheduleNotifications;

            // Indexed by patch number minus one. An entry is set when a claim or speed-up is sent
            // and cleared in OnClaimPatchRewardResponse.
            pendingClaimPatches = new bool[TOTAL_PATCHES];
        }

        /// <summary>
        /// The garden config, as the server's garden sync gives it: the saved one, else the one
        /// shipped with the game (config/Garden.json).
        /// </summary>
        public override void OnGameLateAwake() {
            // The result is stored back into GameState, so the file is read only while no config
            // string is held. File.ReadAllText throws if the file is missing.
            GameState.Instance.GardenConfigData = GameState.Instance.GardenConfigData ?? File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "config", "Garden.json"));
            // The JSON is parsed to a dictionary and dispatched. This controller's own handler
            // then fills PatchPrices from its "patches" entry.
            GlobalMessagesHub.Instance.Dispatch(new GotGoopGardenConfigMessage(GameState.Instance.GardenConfigData.DictionaryFromJson()));
        }

        override public void OnApplicationPause(bool isPaused) {
            base.OnApplicationPause(isPaused);
            // cancel patch notifications when the game resumes
            if (!isPaused) {
                // executed on the next update
                GameController.Instance.ExecuteOnUpdate(CancelNotifications);
            }
        }

        /// <summary>
        /// Reverses each subscription made in OnGameAwake and detaches ScheduleNotifications from
        /// the notifications manager.
        /// </summary>
        protected void OnDestroy() {
            GlobalMessagesHub.Instance.Unsubscribe<GotGoopGardenConfigMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<RequestUnlockGardenPatchMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<PurchasedWithCurrencyMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<RequestAssignGoopToPatchMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<RequestClaimPatchRewardMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<RequestGardenSpeedUpHarvestMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<ClaimedPatchRewardMessage>(this);
            GlobalMessagesHub.Instance.Unsubscribe<RequestOpenFlowerInfoMessage>(this);
            NotificationsManager.OnBeforeActualScheduleNotifications -= ScheduleNotifications;
        }

        /// <summary>
        /// Chooses the branch by the message's runtime type. The cast goes through object because
        /// the generic T cannot be cast to a concrete message type directly. A message type with no
        /// branch is ignored.
        /// </summary>
        public void OnMessage<T>(T message) where T : class {
            Type type = message.GetType();

            if (type == typeof(GotGoopGardenConfigMessage)) {
                Dictionary<string, object> gardenConfig = ((GotGoopGardenConfigMessage)(object)message).config;

                // Each config patch adds its "cost" to PatchPrices in the order the dictionary
                // enumerates its keys. For example, entries with costs 0, 50 and 120 give [0, 50,
                // 120].
                Dictionary<string, object> patches = gardenConfig.GetDictionary("patches");
                
                foreach (var patchKey in patches.Keys) {
                    Dictionary<string, object> patch = patches.GetDictionary(patchKey);
                    patchesModel.PatchPrices.Add(patch.GetIntFromJson("cost"));
                }
            }
            else if (type == typeof(RequestUnlockGardenPatchMessage)) {
                RequestUnlockGardenPatchMessage requestMessage = (RequestUnlockGardenPatchMessage)(object)message;
                UnlockGardenPatch(requestMessage);
            }
            else if (type == typeof(RequestAssignGoopToPatchMessage)) {
                RequestAssignGoopToPatchMessage assignGoopMessage = (RequestAssignGoopToPatchMessage)(object)message;
                AssignGoopToPatch(assignGoopMessage);
            }
            else if (type == typeof(RequestClaimPatchRewardMessage)) {
                RequestClaimPatchRewardMessage requestMessage = (RequestClaimPatchRewardMessage)(object)message;
                ClaimPatchReward(requestMessage);
            }
            else if (type == typeof(RootUIHiddenMessage)) {
                RootUIHiddenMessage responseMessage = (RootUIHiddenMessage)(object)message;
                // Only the first-time harvest popup matters here. The name check below ignores the
                // hiding of any other UI.
                var _menu = Zaltarex.UI.Menu.FirstTimeHarvestPopup;

                if (responseMessage.UIName == _menu.ToString()) {
                    // Pays the reward of the patch at the head of the queue by dispatching
                    // ClaimedPatchRewardMessage, which the branch further down handles, and then
                    // dequeues it. With patches 2 and 5 queued, the first close pays patch 2 and
                    // shows the popup again. The second close pays patch 5, empties the queue and
                    // drops the subscription.
                    GlobalMessagesHub.Instance.Dispatch(new ClaimedPatchRewardMessage(pendingFirstTimeHarvestModel.PatchNumber));
                    pendingFirstTimeHarvestModel.Dequeue();
                    if (pendingFirstTimeHarvestModel.IsEmpty) {
                        GlobalMessagesHub.Instance.Unsubscribe<RootUIHiddenMessage>(this);
                    }
                    else {
                        Zaltarex.UI.UIManager.instance.ShowPopup(_menu.ToString());
                    }
                }
            }
            else if (type == typeof(RequestGardenSpeedUpHarvestMessage)) {
                RequestGardenSpeedUpHarvestMessage instantHarvestMessage = (RequestGardenSpeedUpHarvestMessage)(object)message;
                SpeedUpHarvest(instantHarvestMessage);
            }
            else if (type == typeof(ClaimedPatchRewardMessage)) {
                ClaimedPatchRewardMessage responseMessage = (ClaimedPatchRewardMessage)(object)message;
                // The amount is read from the patch model when this message arrives rather than
                // carried in the message. It is therefore the Reward last stored by a claim
                // response, and an assign response sets it back to 0.
                GardenPatchModel patchModel = patchesModel.GetPatch(responseMessage.PatchNumber);
                CurrencyManager.EarnAmount(Currency.GoopPoints, patchModel.Reward, false);
            }
            else if (type == typeof(RequestOpenFlowerInfoMessage)) {
                // Forwards the requested flower order to the shared flower info model.
                flowerInfoModel.SetFlower(((RequestOpenFlowerInfoMessage)(object)message).FlowerOrder);
            }
        }

        // *********************************
        // API RESPONSES
        // ********************************* 
        private void UnlockGardenPatch(RequestUnlockGardenPatchMessage requestMessage) {
            if (isPendingPatchUnlock) {
                return;
            }
            // GemsPaidToServer counts gems that have been sent but not yet answered.
            // OnUnlockGardenPatchResponse subtracts the same Price whatever the result.
            isPendingPatchUnlock = true;
            // set pending amount
            GameState.Instance.GemsPaidToServer += (uint)requestMessage.Price;

            // contact server
            serverConnectionController.ServerAPI.UnlockPatch(requestMessage.PatchNumber, 
                requestMessage.Price, 
                (ParamsBase response)=> {
                    // The lambda captures requestMessage, so the response handler still has the
                    // patch number and the price.
                    OnUnlockGardenPatchResponse(response, requestMessage);
                });
        }

        private void OnUnlockGardenPatchResponse(ParamsBase response, RequestUnlockGardenPatchMessage requestMessage) {
            // Cleared before the error check, so a failed unlock can be retried at once.
            isPendingPatchUnlock = false;
            // remove pending amount
            GameState.Instance.GemsPaidToServer -= (uint)requestMessage.Price;
            // On failure, the price is given back as gems, garden-state errors force a resync, and
            // the request's own failed message is dispatched. Nothing is added to GardenPatches.
            if (response.serverError != ServerErrorEnum.Success) {
                string errorMessage = serverConnectionController.ReportError("UnlockGardenPatch", response);
                CurrencyManager.EarnAmount(Currency.Gems, requestMessage.Price);

                HandleGardenError(response.serverError);

                if (Zaltarex.UI.UIManager.instance != null) {
                    Zaltarex.UI.UIManager.instance.ShowInfo(errorMessage);
                }

                // generate failed response message
                object failedResponseMessage = requestMessage.GenerateFailedResponseMessage();
                GlobalMessagesHub.Instance.Dispatch(failedResponseMessage);
                return;
            }

            // Past the success check the response is cast to the unlock parameters. A response of
            // any other type would throw InvalidCastException.
            UnlockGardenPatchCallbackParameters responseParams = (UnlockGardenPatchCallbackParameters)response;

            // create a new patch
            var patchData = new GameState.GardenPatch() {
                    Flower = (uint)responseParams.flowerOrder,
                    Goop = 0,
                    Timeout = 0
                };

            // A newly placed flower that was Locked becomes Unlocked. Any other state, such as
            // Claimed, is kept.
            int flowerOrder = responseParams.flowerOrder;
            var flower = GardenFlowersCollectionModel.GetFlower(flowerOrder);
            if (flower.FlowerState == GameState.GardenFlowerState.Locked) {
                flower.FlowerState = GameState.GardenFlowerState.Unlocked;
            }

            // add it to the new patches list
            GameState.Instance.GardenPatches.Add(patchData);
            // Saved right after the new patch is appended, before any message is dispatched or
            // anything is logged.
            GameStateManager.Save();

            // The new patch's 1-based place, taken from the list count after the append. With two
            // patches held before, it is 3. requestMessage.PatchNumber is not used for placement.
            int position = GameState.Instance.GardenPatches.Count;

            // generate success response message
            object responseMessage = requestMessage.GenerateSuccessResponseMessage();
            GlobalMessagesHub.Instance.Dispatch(responseMessage);

            var bidata = BI.GetDataObject();
            bidata["position"] = position;
            BI.Event("GardenUnlockedPatch", bidata);

            Fabric.Crashlytics.Crashlytics.Log("GardenUnlockedPatch " + position);
            // GemsBeforePurchase adds the price to the current gem count. With 40 gems and a price
            // of 60, it logs "100".
            Answers.LogCustom("GardenUnlockedPatch", new Dictionary<string, object>() { { "Patches", position }, { "Patch", position.ToString() }, {"GemsBeforePurchase", ((int)GameState.Instance.Gems + requestMessage.Price).ToString()}});
        }

        /// <summary>
        /// Unlike unlock and claim, assigning has no in-flight guard, so every request reaches the
        /// server.
        /// </summary>
        private void AssignGoopToPatch(RequestAssignGoopToPatchMessage requestMessage) {
            // contact server
            serverConnectionController.ServerAPI.AssignGoopToPatch(requestMessage.PatchNumber, 
                requestMessage.GoopOrder, 
                (ParamsBase response)=> {
                    OnAssignGoopToPatchResponse(response, requestMessage);
                });
        }

        private void OnAssignGoopToPatchResponse(ParamsBase response, RequestAssignGoopToPatchMessage requestMessage) {
            // On failure no patch or flower state changes. The failed message is dispatched before
            // HandleGardenError may hide popups and resync.
            if (response.serverError != ServerErrorEnum.Success) {
                string errorMessage = serverConnectionController.ReportError("AssignGoopToPatch", response);

                // generate failed response message
                object failedResponseMessage = requestMessage.GenerateFailedResponseMessage();
                GlobalMessagesHub.Instance.Dispatch(failedResponseMessage);

                HandleGardenError(response.serverError);

                // show error here, other messages might not exist yet when this failed
                if (Zaltarex.UI.UIManager.instance != null) {
                    Zaltarex.UI.UIManager.instance.ShowInfo(errorMessage);
                }

                return;
            }

            AssignGoopToPatchCallbackParameters responseParams = (AssignGoopToPatchCallbackParameters)response;

            // Looks up the patch by number and the flower currently planted there. The bond check
            // below needs the flower's stored Bond.
            GardenPatchModel patchModel = patchesModel.GetPatch(requestMessage.PatchNumber);
            GardenFlowerModel flowerModel = GardenFlowersCollectionModel.GetFlower(patchModel.FlowerOrder);

            // The patch now holds the goop and the server's timeout. Reward is zeroed until the
            // next claim response sets it.
            patchModel.AssignedGoopOrder = requestMessage.GoopOrder;
            patchModel.Timeout = responseParams.timeout;
            patchModel.Reward = 0;

            // isBond means this assignment hit a bond. discoveredBond means it is the first bond
            // seen for this flower, because the stored Bond is still 0. A server bond of 3 on a
            // flower with Bond 0 stores 3 and announces it. The same bond later only logs IsBond.
            bool isBond = responseParams.bond != 0;

            bool discoveredBond = isBond && flowerModel.Bond == 0;
            if (discoveredBond) {
                flowerModel.Bond = responseParams.bond;

                GlobalMessagesHub.Instance.Dispatch(new FlowerBondDiscoveredMessage(patchModel.FlowerOrder));

                Dictionary<string, string> _data = new Dictionary<string, string>() { { "patch", patchModel.PatchNumber.ToString() } };
                // The popup receives the patch number as a string under the key "patch".
                Zaltarex.UI.UIManager.instance.ShowPopup(Zaltarex.UI.Menu.CosmicBondFoundPopup.ToString(), _data);
            }

            GameStateManager.Save();

            // generate success response message
            object responseMessage = requestMessage.GenerateSuccessResponseMessage();
            GlobalMessagesHub.Instance.Dispatch(responseMessage);
            var bidata = BI.GetDataObject();

            bidata["position"] = patchModel.PatchNumber;
            bidata["index"] = patchModel.AssignedGoopOrder;
            bidata["success"] = isBond;
            BI.Event("GardenAssignGoop", bidata);

            Fabric.Crashlytics.Crashlytics.Log("GardenAssignGoop");
            Answers.LogCustom("GardenAssignGoop", new Dictionary<string, object>() { { "Patch", patchModel.PatchNumber.ToString() }, { "Goop", patchModel.AssignedGoopOrder.ToString() }, { "IsBond", isBond }, { "FoundBond", discoveredBond } });
        }

        /// <summary>
        /// A claim is dropped while the same patch already has a claim or speed-up in flight,
        /// because the flag shares pendingClaimPatches with SpeedUpHarvest.
        /// </summary>
        private void ClaimPatchReward(RequestClaimPatchRewardMessage requestMessage) {
            int patch = requestMessage.PatchNumber;
            if (patch <= TOTAL_PATCHES && patch > 0) {
                if (pendingClaimPatches[patch - 1]) {
                    return;
                }
                pendingClaimPatches[patch - 1] = true;
            }
            // contact server
            serverConnectionController.ServerAPI.ClaimPatchReward(patch, (ParamsBase response) => {
                OnClaimPatchRewardResponse(response, requestMessage);
            });
        }

        /// <summary>
        /// Shared by claims and speed-ups, hence the interface parameter. Returns the typed
        /// parameters on success and null on failure; a null result tells OnSpeedUpHarvestResponse
        /// to stop.
        /// </summary>
        private ClaimPatchRewardCallbackParameters OnClaimPatchRewardResponse(ParamsBase response, IFailableGardenPatchRequestMessage requestMessage) { 

            // The in-flight flag is cleared before anything else, so a failure also frees the
            // patch for a new request.
            if (requestMessage.PatchNumber <= TOTAL_PATCHES && requestMessage.PatchNumber > 0) {
                pendingClaimPatches[requestMessage.PatchNumber - 1] = false;
            }

            // On failure the patch keeps its goop, timer and flower. Only the failed message, any
            // resync and the error info follow.
            if (response.serverError != ServerErrorEnum.Success) {
                string errorMessage = serverConnectionController.ReportError("ClaimPatchReward", response);

                // generate failed response message
                object failedResponseMessage = requestMessage.GenerateFailedResponseMessage();
                GlobalMessagesHub.Instance.Dispatch(failedResponseMessage);

                HandleGardenError(response.serverError);

                // show error here, other messages might not exist yet when this failed
                if (Zaltarex.UI.UIManager.instance != null) {
                    Zaltarex.UI.UIManager.instance.ShowInfo(errorMessage);
                }
                return null;
            }

            ClaimPatchRewardCallbackParameters responseParams = (ClaimPatchRewardCallbackParameters)response;

            GardenPatchModel patchModel = patchesModel.GetPatch(requestMessage.PatchNumber);
            // The old flower and the goop are saved before the patch is reset, because the
            // first-harvest queue and the logs below need them.
            int oldFlower = patchModel.FlowerOrder;
            int newFlower = responseParams.newFlower;
            int goopOrder = patchModel.AssignedGoopOrder;

            // The patch goes back to empty with no timer and takes the server's new flower. It
            // also records the reward, which ClaimedPatchRewardMessage later pays.
            patchModel.AssignedGoopOrder = 0;
            patchModel.Timeout = 0;
            patchModel.FlowerOrder = newFlower;
            patchModel.Reward = responseParams.reward;

            int reward = responseParams.reward;

            // As with an unlock, a Locked new flower becomes Unlocked.
            var flower = GardenFlowersCollectionModel.GetFlower(newFlower);
            if (flower.FlowerState == GameState.GardenFlowerState.Locked) {
                flower.FlowerState = GameState.GardenFlowerState.Unlocked;
            }

            // A first harvest of this flower queues the reward, marks the old flower Claimed and
            // requests its first-time reward. No success message is dispatched here. The reward is
            // paid when the popup closes, through the RootUIHiddenMessage branch of OnMessage.
            if (responseParams.isFlowerFirstClaim) {
                // store last harvest reward...
                pendingFirstTimeHarvestModel.Enqueue(oldFlower, reward, requestMessage.PatchNumber);

                var oldFlowerModel = GardenFlowersCollectionModel.GetFlower(oldFlower);
                oldFlowerModel.FlowerState = GameState.GardenFlowerState.Claimed;

                GlobalMessagesHub.Instance.Dispatch(new RequestApplyFirstTimeFlowerRewardMessage(oldFlower));

                // ...then show popup
                if (!Zaltarex.UI.UIManager.instance.IsPopupShown(Zaltarex.UI.Menu.FirstTimeHarvestPopup.ToString())) {
                    GlobalMessagesHub.Instance.Subscribe<RootUIHiddenMessage>(this);
                    Zaltarex.UI.UIManager.instance.ShowPopup(Zaltarex.UI.Menu.FirstTimeHarvestPopup.ToString());
                }

            }
            else {
                // generate success response message
                object responseMessage = requestMessage.GenerateSuccessResponseMessage();
                GlobalMessagesHub.Instance.Dispatch(responseMessage);
            }

            // Both the server save request and the local save run on every successful claim,
            // whether or not it is a first harvest.
            GameStateManager.RequestSaveToServer();
            GameStateManager.Save();

            var bidata = BI.GetDataObject();
            bidata["position"] = requestMessage.PatchNumber;
            bidata["index"] = goopOrder;
            bidata["success"] = responseParams.isFlowerFirstClaim;
            BI.Event("GardenClaimPatch", bidata);

            Fabric.Crashlytics.Crashlytics.Log("GardenClaimPatch");
            Answers.LogCustom("GardenClaimPatch", new Dictionary<string, object>() { { "Patch", requestMessage.PatchNumber.ToString() }, { "Goop", goopOrder.ToString() }, { "Reward", reward }, { "FirstHarvest", responseParams.isFlowerFirstClaim } });
            return responseParams;
        }

        /// <summary>
        /// Uses the same per-patch flag as ClaimPatchReward, so a speed-up and a claim on one patch
        /// cannot overlap.
        /// </summary>
        private void SpeedUpHarvest(RequestGardenSpeedUpHarvestMessage requestMessage) {
            int patch = requestMessage.PatchNumber;
            if (patch <= TOTAL_PATCHES && patch > 0) {
                if (pendingClaimPatches[patch - 1]) {
                    return;
                }
                pendingClaimPatches[patch - 1] = true;
            }
            // set pending amount
            GameState.Instance.GemsPaidToServer += (uint)requestMessage.Cost;

            // answers
            var patchModel = patchesModel.GetPatch(requestMessage.PatchNumber);
            // The patch and its flower are looked up only to log the flower's rarity and garden
            // level along with the current gem count.
            var flowerModel = GardenFlowersCollectionModel.GetFlower(patchModel.FlowerOrder);

            Answers.LogCustom("RequestSpeedUpPatch", new Dictionary<string, object>() { { "Patch", requestMessage.PatchNumber.ToString() }, { "FlowerRarity", flowerModel.Rarity.ToString() }, { "FlowerGardenLevel", flowerModel.RequiredGardenLevel.ToString() }, { "Gems", GameState.Instance.Gems.ToString() } });

            // contact server
            serverConnectionController.ServerAPI.SpeedUpHarvest(patch, 
                requestMessage.Cost, 
                (ParamsBase response)=> {
                    OnSpeedUpHarvestResponse(response, requestMessage);
                });
        }

        /// <summary>
        /// Removes the pending gems and refunds the cost on failure. It then passes the response to
        /// OnClaimPatchRewardResponse, which clears the in-flight flag and either updates the patch
        /// or reports the failure. A null result means failure, so the speed-up logging is skipped.
        /// </summary>
        private void OnSpeedUpHarvestResponse(ParamsBase response, RequestGardenSpeedUpHarvestMessage requestMessage) {
            // remove pending amount
            GameState.Instance.GemsPaidToServer -= (uint)requestMessage.Cost;
            if (response.serverError != ServerErrorEnum.Success) {
                CurrencyManager.EarnAmount(Currency.Gems, requestMessage.Cost);
            }
            ClaimPatchRewardCallbackParameters responseParams = OnClaimPatchRewardResponse(response, requestMessage);
            if (responseParams == null) {
                return;
            }

            var bidata = BI.GetDataObject();
            bidata["position"] = requestMessage.PatchNumber;
            BI.Event("GardenSpeedupPatch", bidata);

            Fabric.Crashlytics.Crashlytics.Log("GardenSpeedupPatch");
            Answers.LogCustom("GardenSpeedupPatch", new Dictionary<string, object>() { { "Patch", requestMessage.PatchNumber.ToString() }, { "Cost", requestMessage.Cost }, { "Reward", responseParams.reward }, { "FirstHarvest", responseParams.isFlowerFirstClaim } });
        }

        /// <summary>
        /// For errors about patch or goop state, forces a garden sync from the server, hides all
        /// popups and toggles the main game menu. Any other error leaves the UI to the caller's
        /// ShowInfo.
        /// </summary>
        private void HandleGardenError(ServerErrorEnum error) {
            if (error == ServerErrorEnum.AlreadyAssignedPatch
                || error == ServerErrorEnum.AlreadyUnlockedPatch
                || error == ServerErrorEnum.NoGoopInPatch
                || error == ServerErrorEnum.PatchIsLocked
                || error == ServerErrorEnum.PatchTimerStillActive
                || error == ServerErrorEnum.GoopNotFound
                || error == ServerErrorEnum.InvalidGardenLevel
                || error == ServerErrorEnum.PreviousPatchLocked) {
                serverConnectionController.ForceSyncGarden();
                Zaltarex.UI.UIManager.instance.HideAllPopups();
                Zaltarex.UI.UIManager.instance.ToggleMenu(Zaltarex.UI.Menu.GameGuiMenu.ToString(), null, false);
            }
        }

        // *********************************
        // PATCH EVENTS
        // ********************************* 

        private void ScheduleNotifications() {
            // The grouped notice uses id 1000, and each patch uses 1000 plus its patch number, so
            // patch 3 uses 1003.
            const int GROUPED_NOTIFICATION_ID = 1000;

            // Crashlytics keys record each id's last action (cancel or schedule) and how far this
            // method got, in stages 2 to 5.
            Fabric.Crashlytics.Crashlytics.SetKeyValue("Notif" + GROUPED_NOTIFICATION_ID, "cancel");
            Fabric.Crashlytics.Crashlytics.SetKeyValue("NotificationsBug", NotificationsManager.IsInitialized ? "Init" : "Not-init");
            // cancel all notifications
            NotificationsManager.Instance.CancelNotification(GROUPED_NOTIFICATION_ID);

            Fabric.Crashlytics.Crashlytics.SetKeyValue("NotificationsBug", "2");

            //set up notifications
            int latestTimeout = 0;

            // Every patch's own notification is cancelled first. Only patches that are still
            // harvesting get a new one.
            foreach (var patch in patchesModel.Patches) {
                Fabric.Crashlytics.Crashlytics.SetKeyValue("NotificationsBug", "3");
                int notificationId = GROUPED_NOTIFICATION_ID + patch.PatchNumber;
                Fabric.Crashlytics.Crashlytics.SetKeyValue("Notif" + notificationId, "cancel");
                NotificationsManager.Instance.CancelNotification(notificationId);
                if (patch.State != PatchState.Harvesting) {
                    continue;
                }
                int delayInSeconds = patch.GetTimeInSeconds();
                // A timer at or above the threshold gets its own notification at the patch
                // Timeout. A shorter timer only raises latestTimeout, so one grouped notice covers
                // all short timers at the latest end. For example, with a 3600-second threshold, a
                // 7200-second timer gets its own notice, while a 300-second timer only feeds
                // latestTimeout.
                if (delayInSeconds >= patchesModel.NotificationsPatchTimeThreshold) {
                    Fabric.Crashlytics.Crashlytics.SetKeyValue("Notif" + notificationId, "schedule");
                    NotificationsManager.Instance.ScheduleNotificationAt(notificationId, patch.Timeout, "Hopeless Heroes", patchesModel.PatchHarvestCompleteNotificationText.GetText(0), string.Empty);
                }
                else {
                    if (patch.Timeout > latestTimeout) {
                        latestTimeout = patch.Timeout;
                    }
                }
            }
            Fabric.Crashlytics.Crashlytics.SetKeyValue("NotificationsBug", "4");

            // latestTimeout stays 0 when no short timer is running, so no grouped notification is
            // scheduled then.
            if (latestTimeout > 0) {
                Fabric.Crashlytics.Crashlytics.SetKeyValue("Notif" + GROUPED_NOTIFICATION_ID, "schedule");
                // The grouped notice uses the text for several patches, while per-patch notices
                // use PatchHarvestCompleteNotificationText.
                NotificationsManager.Instance.ScheduleNotificationAt(GROUPED_NOTIFICATION_ID, latestTimeout, "Hopeless Heroes", patchesModel.PatchesHarvestCompleteNotificationText.GetText(0), string.Empty);
            }
            Fabric.Crashlytics.Crashlytics.SetKeyValue("NotificationsBug", "5");

        }

        /// <summary>
        /// Cancels the grouped notification and the patch notifications.
        /// </summary>
        private void CancelNotifications() {
            // Uses the same ids as ScheduleNotifications, so it removes the grouped notice and
            // each current patch's notice.
            const int GROUPED_NOTIFICATION_ID = 1000;
            NotificationsManager.Instance.CancelNotification(GROUPED_NOTIFICATION_ID);
            foreach (var patch in patchesModel.Patches) {
                CancelPatchNotification(patch.PatchNumber);
            }
        }

        /// <summary>
        /// Patch 4 maps to id 1004, which matches the ids ScheduleNotifications uses.
        /// </summary>
        private void CancelPatchNotification(int patchNumber) {
            const int GROUPED_NOTIFICATION_ID = 1000;
            NotificationsManager.Instance.CancelNotification(GROUPED_NOTIFICATION_ID + patchNumber);
        }

    }
}
