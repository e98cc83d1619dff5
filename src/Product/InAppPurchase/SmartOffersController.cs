/*
 * Runs the rotating smart offer. On awake it registers every configured offer as a remote IAP,
 * rebuilds the current offer index, creates the offer timeout and subscribes to tier, purchase,
 * stage, timer and popup messages. The first offer is chosen once the segmentation tier message
 * has arrived and the player has reached the unlock stage; each later one is chosen after the
 * running offer expires. A purchase raises the tier for the next selection, while too many unsold
 * offers in one tier lower it. Offer state lives in SmartOffersModel, which reads and writes
 * GameState, and each selection or purchase saves the game.
 */
using Fabric.Answers;
using Product.Config;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.Config;
using static Zaltarex.GameState;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Zaltarex.Reporting;
using Zaltarex.Social;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product.InAppPurchase
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Smart Offers Controller")]
    public class SmartOffersController : ZaltarexScriptableObject, IMessageHandler
    {
        [SerializeField]
        private CurrentSmartOfferModel currentSmartOfferModel;

        [SerializeField]
        private PlayerSegmentationModel segmentationModel;

        private SmartOffersModel smartOffersModel;
        private TimeoutsController timeoutsController;

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            smartOffersModel = ServiceLocator.Get<SmartOffersModel>();
            timeoutsController = ServiceLocator.Get<TimeoutsController>();

            // The result is at least 2. With a total of 2 or more, SmartOffersModel.CurrentTier
            // skips its first-offer override, which needs a total of 1 or less, so older saves
            // with an offer already running keep using the regular tiers.
            if (GameState.Instance.HasUpdatedFromBeforeVersion("1.1.62") && !string.IsNullOrEmpty(GameState.Instance.CurrentOffer))
            {
                GameState.Instance.TotalOffersOffered = MathsUtils.Max(GameState.Instance.OffersOfferedInTier, 2u);
            }

            HashSet<IIAPRewardModel> iaps = smartOffersModel.GetAllOffers();
            foreach (var iap in iaps)
            {
                GameIAP.Instance.AddRemoteIAP(iap);
            }

            iaps = null;

            //set offers index
            if (smartOffersModel.IsCurrentOfferSet)
            {
                // CurrentOfferIndex is not kept in GameState, so it is rebuilt from the stored
                // offer id.
                UnityEngine.Object[] models = smartOffersModel.CurrentTierOffers;
                for (int i = 0; i < models.Length; i++)
                {
                    UnityEngine.Object obj = models[i];
                    if (((obj as IAPRewardModel).GetIapId() == smartOffersModel.CurrentOffer))
                    {
                        smartOffersModel.CurrentOfferIndex = i;
                        break;
                    }
                }
            }

            // Created before any selection, because OfferEndTime and SelectOffer read it.
            smartOffersModel.offerTimeout = new TimeoutInState("smart.offer");

            GlobalMessagesHub.Instance.Subscribe<PlayerOfferTierSetMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<IAPPurchasedMessage>(this);

            // A returning player who already has a tier but no running offer also listens for
            // stage changes.
            if (!smartOffersModel.IsCurrentOfferSet && smartOffersModel.CurrentOfferTier > 0)
            {
                GlobalMessagesHub.Instance.Subscribe<StageChangedMessage>(this);
            }

            GlobalMessagesHub.Instance.Subscribe<SmartOfferTimerExpiredMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<PopupShownMessage>(this);
        }

        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();

            // Expiry is judged against real UTC time, so the check is deferred until that time is
            // known.
            if (RealUtcTime.GotRealTime)
            {
                OnGotUtcTime();
            }
            else
            {
                GlobalMessagesHub.Instance.Subscribe<GotUTCTimeMessage>(this);
            }
        }

        public void OnMessage<T>(T message) where T : class
        {
            if (message.GetType() == typeof(PlayerOfferTierSetMessage))
            {
                // Handled only while no offer is running; otherwise the subscription stays and
                // later messages are ignored. The segmentation tier becomes the offer tier. The
                // offer then starts now if the next stage is past the unlock stage, or else waits
                // for StageChangedMessage. Example: unlock stage 10 and max stage 10 give next
                // stage 11, so an offer is selected at once.
                if (!smartOffersModel.IsCurrentOfferSet)
                {
                    SetOfferTier(segmentationModel.PlayerSegmentationTier);

                    int nextStage = GameState.EffectiveMaxStage + 1;
                    if (nextStage > ScriptableSingleton<GameFeaturesUnlockModel>.Instance.GetMaxStageToUnlock(IntParam.SmartOfferUnlockedAtStage))
                    {
                        SelectOffer();
                        GlobalMessagesHub.Instance.Unsubscribe<StageChangedMessage>(this);
                    }
                    else
                    {
                        GlobalMessagesHub.Instance.Subscribe<StageChangedMessage>(this);
                    }

                    GlobalMessagesHub.Instance.Unsubscribe<PlayerOfferTierSetMessage>(this);
                }
            }
            else if (message.GetType() == typeof(IAPPurchasedMessage))
            {
                IAPPurchasedMessage purhcasedMessage = message as IAPPurchasedMessage;
                if (smartOffersModel.CurrentOffer == purhcasedMessage.Id)
                {
                    OnSmartOfferPurchased();
                }
            }
            else if (message.GetType() == typeof(StageChangedMessage))
            {
                int nextStage = GameState.EffectiveMaxStage + 1;
                // Here the next stage only has to reach the unlock stage: with unlock stage 10,
                // max stage 9 already qualifies.
                if (nextStage >= ScriptableSingleton<GameFeaturesUnlockModel>.Instance.GetMaxStageToUnlock(IntParam.SmartOfferUnlockedAtStage) && !smartOffersModel.IsCurrentOfferSet)
                {
                    SelectOffer();
                    GlobalMessagesHub.Instance.Unsubscribe<StageChangedMessage>(this);
                }
            }
            else if (message.GetType() == typeof(SmartOfferTimerExpiredMessage))
            {
                OnOfferExpired();
            }
            else if (message.GetType() == typeof(GotUTCTimeMessage))
            {
                GlobalMessagesHub.Instance.Unsubscribe<GotUTCTimeMessage>(this);

                OnGotUtcTime();
            }
            else if (message.GetType() == typeof(PopupShownMessage))
            {
                PopupShownMessage msg = message as PopupShownMessage;
                // A view is counted only for an active, unbought offer, and only on the smart
                // offer popup or the shop tab.
                if (smartOffersModel.IsCurrentOfferSet && !smartOffersModel.DidBuyCurrentOffer)
                {
                    if (msg.Popup == Menu.SmartOfferPopup.ToString() || msg.Popup == Menu.ShopTab.ToString())
                    {
                        ReportOfferEvent("SmartOfferView");
                    }
                }
            }
        }

        /// <summary>
        /// Timers may fire before the end time, so act only once the real end time has passed, and
        /// once for the running offer: its end is scheduled where it is chosen, at the start and at a
        /// purchase, so it may come more than once. A cooldown of zero or less selects the next offer at once.
        /// </summary>
        private void OnOfferExpired()
        {
            double utcNow = RealUtcTime.RealTime;

            if (smartOffersModel.IsCurrentOfferSet && smartOffersModel.OfferEndTime <= utcNow)
            {
                // Clearing the offer id makes the IsCurrentOfferSet guard skip any other pending
                // expiry call, and it leaves no offer set during the cooldown.
                smartOffersModel.CurrentOffer = string.Empty;

                if (smartOffersModel.CooldownBetweenOffersInSeconds <= 0)
                {
                    SelectOffer();
                }
                else
                {
                    CoroutineUtils.DelaySeconds(GameController.Instance, SelectOffer, smartOffersModel.CooldownBetweenOffersInSeconds);
                }
            }
        }

        private void OnGotUtcTime()
        {
            double utcNow = RealUtcTime.RealTime;

            // A running offer is either expired at once or rechecked after the delay from
            // currentSmartOfferModel. A bought offer whose id was cleared but whose end time is
            // still ahead also gets a recheck.
            if (smartOffersModel.IsCurrentOfferSet)
            {
                if (smartOffersModel.OfferEndTime <= utcNow)
                {
                    OnOfferExpired();
                }
                else
                {
                    timeoutsController.LongDelaySeconds(GameController.Instance, OnOfferExpired, currentSmartOfferModel.GetTimeInSeconds());
                }
            }
            else if (smartOffersModel.DidBuyCurrentOffer && smartOffersModel.OfferEndTime > utcNow)
            {
                timeoutsController.LongDelaySeconds(GameController.Instance, OnOfferExpired, currentSmartOfferModel.GetTimeInSeconds());
            }
        }

        private void SelectOffer()
        {
            // A purchase moves up one tier, and SetOfferTier resets the counter and bought flag;
            // an unsold offer instead counts against the current tier. Once the count passes
            // OffersAllowedPerTier, the tier drops by one. Example: with 3 allowed, tier 2 with 3
            // unsold goes to 4, so the tier becomes 1 with the counter back at 0.
            if (smartOffersModel.DidBuyCurrentOffer)
            {
                SetOfferTier(smartOffersModel.CurrentOfferTier + 1);
            }
            else
            {
                smartOffersModel.OffersOfferedInTier++;
            }

            if (smartOffersModel.OffersOfferedInTier > smartOffersModel.OffersAllowedPerTier)
            {
                SetOfferTier(smartOffersModel.CurrentOfferTier - 1);
            }

            UnityEngine.Object[] offers = smartOffersModel.CurrentTierOffers;
            // Advances from the index that SetOfferTier or the previous selection left, wrapping
            // around: with 4 offers, index 3 gives 0. The first offer of a tier is therefore the
            // one after the seeded index.
            smartOffersModel.CurrentOfferIndex = (smartOffersModel.CurrentOfferIndex + 1) % offers.Length;
            smartOffersModel.CurrentOffer = (offers[smartOffersModel.CurrentOfferIndex] as IAPRewardModel).GetIapId();

            // CurrentTier uses this total to decide whether the first-offer override applies.
            GameState.Instance.TotalOffersOffered++;

            // The end time is set on offerTimeout and sent in SmartOfferSetMessage, and the
            // scheduled OnOfferExpired call compares real time against it.
            smartOffersModel.offerTimeout.SetSecondsToTimeout(smartOffersModel.OffersDurationInSeconds);
            timeoutsController.LongDelaySeconds(GameController.Instance, OnOfferExpired, currentSmartOfferModel.GetTimeInSeconds());
            ReportOfferEvent("SmartOfferSelected");

            GlobalMessagesHub.Instance.Dispatch(new SmartOfferSetMessage(smartOffersModel.offerTimeout.EndTime));

            GameStateManager.Save();
        }

        private void SetOfferTier(int tier)
        {
            // Tiers are 1-based: a value of 0 or less falls back to the segmentation tier, and
            // values above TiersCount are clamped. Example: with 5 tiers, 6 becomes 5, and tier 1
            // lowered to 0 becomes the segmentation tier.
            int newTier = tier <= 0 ? segmentationModel.PlayerSegmentationTier : Mathf.Min(tier, smartOffersModel.TiersCount);
            smartOffersModel.CurrentOfferTier = newTier;
            smartOffersModel.OffersOfferedInTier = 0;
            smartOffersModel.DidBuyCurrentOffer = false;

            //pick a first offer for tier determined by the segmentation
            RandomUtils.OverrideSeed(Utilities.StableHash(GameState.Instance.Udid) + smartOffersModel.CurrentOfferTier);
            smartOffersModel.CurrentOfferIndex = UnityEngine.Random.Range(0, smartOffersModel.CurrentTierOffers.Length);
            RandomUtils.ResumeSeed();
        }

        private void OnSmartOfferPurchased()
        {
            // The purchase flag is saved at once, but the tier only rises when SelectOffer runs
            // after expiry.
            smartOffersModel.DidBuyCurrentOffer = true;
            ReportOfferEvent("SmartOfferPurchased");

            timeoutsController.LongDelaySeconds(GameController.Instance, OnOfferExpired, currentSmartOfferModel.GetTimeInSeconds());
            GlobalMessagesHub.Instance.Dispatch(SmartOfferPurchasedMessage.instance);

            GameStateManager.Save();
        }

        private void ReportOfferEvent(string eventName)
        {
            // Reads the offer at CurrentOfferIndex in the current tier, so the index must match
            // CurrentTierOffers. TierAndReward joins tier and type into one string; for example,
            // tier 3 gives "3" followed by the type name.
            IIAPRewardModel curOffer = smartOffersModel.CurrentTierOffers[smartOffersModel.CurrentOfferIndex] as IIAPRewardModel;
            string item = curOffer.GetIapId();
            string type = curOffer.GetProminentRewardType().ToString();
            float price = curOffer.GetDefaultPriceInUSD();

            Dictionary<string, object> data = BI.GetDataObject();
            data["index"] = smartOffersModel.CurrentOfferTier;
            data["type"] = type;
            data["price"] = price;
            data["item"] = item;

            BI.Event(eventName, data);

            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "fb_content_id", item },
                { "fb_content_type", type},
                { "fb_level", smartOffersModel.CurrentOfferTier}
            };

            FacebookController.LogEvent(eventName, price, parameters);

            Dictionary<string, object> answersParams = new Dictionary<string, object>
            {
                { "Item", item },
                { "ProminentReward", type },
                { "Tier", smartOffersModel.CurrentOfferTier },
                { "Price", price },
                { "TierAndReward", smartOffersModel.CurrentOfferTier + type }
            };
            Answers.LogCustom(eventName, answersParams);
        }
    }
}
