/*
 * Works out which offer tier a player belongs to, from the country code and the install source
 * recorded in GameState, and announces it with a PlayerOfferTierSetMessage. If no tier has been
 * set yet, late awake may first wait for the login message and then for conversion data. Both
 * waits are one-shot subscriptions that OnMessage removes. GotConversionData stores the conversion
 * data, real or null, and then runs CalculateTier. If a tier already exists, the calculation runs
 * at once. CalculateTier looks up a config by install source, falls back to the country default,
 * reports the result and dispatches the tier.
 */
using Fabric.Answers;
using Product.Config;
using System.Collections.Generic;
using Zaltarex;
using Zaltarex.InAppPurchase;
using Zaltarex.Messages;
using Zaltarex.Reporting;
using Zaltarex.Social;
using Zaltarex.Utils;
using UnityEngine;

namespace Product.InAppPurchase
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Player Segmentation Controller")]
    public class PlayerSegmentationController : ZaltarexScriptableObject, IMessageHandler
    {
        [SerializeField]
        private PlayerSegmentationModel model;

        //debug
        [Header("Debug AppsFlyer callback")]
        [SerializeField]
        private bool debugInstallSource;

        [SerializeField, ConditionalHide("debugInstallSource", true)]
        private bool simulateCallbackFromAppsFlyer;

        [SerializeField, ConditionalHide("debugInstallSource", true)]
        private InstallSource debugInstallSourceValue;

        private SmartOffersModel smartOffersModel;


        public override void OnGameAwake()
        {
            // Resets the tier on every launch, so a CalculateTier run that finds no country code
            // or no config dispatches the default tier.
            model.PlayerSegmentationTier = model.DefaultPlayerTier;
        }

        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();

            smartOffersModel = ServiceLocator.Get<SmartOffersModel>();

            //check if the current offer setup is made in the old fashion - player segmentation tiers are no longer calculated only during installation
            if (smartOffersModel.CurrentOfferTier <= 0)
            {
                // CalculateTier needs the country code; without it, the whole chain is deferred
                // until the login message arrives.
                if (string.IsNullOrEmpty(ScriptableSingleton<PlayerAccountModel>.Instance.CountryCode))
                {
                    GlobalMessagesHub.Instance.Subscribe<LoggedInToPlayFabMessage>(this);
                }
                else
                {
                    LoggedInToPlayFab();
                }
            }
            else
            {
                // For saves from before the given version, the offer tier and current offer are
                // cleared. SmartOffersController's PlayerOfferTierSetMessage handler acts only
                // while no offer is set, so it then assigns a fresh tier from the value
                // CalculateTier dispatches.
                if (GameState.Instance.HasUpdatedFromBeforeVersion("1.1.60"))
                {
                    smartOffersModel.CurrentOfferTier = 0;
                    GameState.Instance.CurrentOffer = null;
                }

                CalculateTier();
            }
        }

        public void OnMessage<T>(T message) where T : class
        {
            // Each branch unsubscribes before acting, so each wait runs its handler once.
            if (message.GetType() == typeof(LoggedInToPlayFabMessage))
            {
                GlobalMessagesHub.Instance.Unsubscribe<LoggedInToPlayFabMessage>(this);
                LoggedInToPlayFab();
            }
            else if (message.GetType() == typeof(ConversionDataReceivedMessage))
            {
                GlobalMessagesHub.Instance.Unsubscribe<ConversionDataReceivedMessage>(this);
                ConversionDataReceivedMessage convMessage = message as ConversionDataReceivedMessage;
                GotConversionData(convMessage.mediaSource, convMessage.campaign);
            }
        }

        private void LoggedInToPlayFab()
        {
            // Without a stored media source, attribution may still arrive during the first daily
            // visit, so the controller waits for ConversionDataReceivedMessage. From the second
            // daily visit on, it stores nulls, which the model maps to Organic. Example:
            // DailyVisitsNumber 2 with no media source takes the null path and logs the no-data
            // event.
            if (string.IsNullOrEmpty(AppsFlyerTrackerCallbacks.mediaSource))
            {
                if (GameState.Instance.DailyVisitsNumber > 1)
                {
                    //after second session and didn't receive value from appsflyer - tier stays default
                    GotConversionData(null, null);
                    Answers.LogCustom("NoAppsFlyerData");
                    BI.Event("NoAppsFlyerData");
                }
                else
                {
                    GlobalMessagesHub.Instance.Subscribe<ConversionDataReceivedMessage>(this);
                }
            }
            else
            {
                GotConversionData(AppsFlyerTrackerCallbacks.mediaSource, AppsFlyerTrackerCallbacks.campaign);
            }
        }

        private void GotConversionData(string mediaSource, string campaign)
        {
            // Stored in GameState because PlayerSegmentationModel.InstallSource derives the
            // install source from GameState.MediaSource on every read.
            GameState.Instance.MediaSource = mediaSource;
            GameState.Instance.Campaign = campaign;

            CalculateTier();
        }

        private void CalculateTier()
        {
            string countryCode = ScriptableSingleton<PlayerAccountModel>.Instance.CountryCode;

            //check country segment rules
            if (string.IsNullOrEmpty(countryCode))
            {
                //dispatch default
                GlobalMessagesHub.Instance.Dispatch(new PlayerOfferTierSetMessage(model.PlayerSegmentationTier));
                return;
            }

            OfferTiersConfig config = null;

            // Organic installs and any source without a case leave config null and go straight to
            // the country default. If that is also null, the tier keeps its current value, which
            // is the default set in OnGameAwake unless a config changed it.
            switch (model.InstallSource)
            {
                case InstallSource.Facebook:
                    config = AndroidFacebookTierConfigManager.GetConfig(countryCode);
                    break;
                case InstallSource.IronSource:
                    config = AndroidIronSourceTierConfigManager.GetConfig(countryCode);
                    break;
                case InstallSource.GoogleAdWords:
                    config = AndroidGoogleAdWordsTierConfigManager.GetConfig(countryCode);
                    break;
            }

            // default of default
            if (config == null)
            {
                config = CountriesDefaultTierConfigManager.GetConfig(countryCode);
            }

            if (config != null)
            {
                model.PlayerSegmentationTier = config.tier;
            }

            // Unlike the early return for a missing country code, this path reports the segment
            // before dispatching.
            ReportPlayerSegmentation("PlayerSegment");

            GlobalMessagesHub.Instance.Dispatch(new PlayerOfferTierSetMessage(model.PlayerSegmentationTier));
        }


        private void ReportPlayerSegmentation(string eventName)
        {
            // Sends the same tier, install source and country code to BI.Event,
            // FacebookController.LogEvent and Answers.LogCustom, each with its own key names; the
            // tier goes as index, fb_level and Tier.
            string countryCode = ScriptableSingleton<PlayerAccountModel>.Instance.CountryCode;

            Dictionary<string, object> data = BI.GetDataObject();
            data["index"] = model.PlayerSegmentationTier;
            data["installSource"] = model.InstallSource.ToString();
            data["countryCode"] = countryCode;

            BI.Event(eventName, data);

            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "InstallSource", model.InstallSource.ToString() },
                { "CountryCode", countryCode },
                { "fb_level", model.PlayerSegmentationTier}
            };

            FacebookController.LogEvent(eventName, parameters: parameters);

            Dictionary<string, object> answersParams = new Dictionary<string, object>
            {
                { "InstallSource", model.InstallSource.ToString() },
                { "CountryCode", countryCode },
                { "Tier", model.PlayerSegmentationTier }
            };
            Answers.LogCustom(eventName, answersParams);
        }
    }
}
