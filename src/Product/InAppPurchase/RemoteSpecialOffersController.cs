/*
 * Fills a SpecialOffersModel with offer lists read from remote config. After late awake it
 * registers with RemoteConfigManager as an IConfigurable. Init and Reconfigure clear the model's
 * overrides, then read the "stage", "boss" and "day" lists under economy/offers.
 * ReadSpecialOfferFromConfig checks the fields every offer shares and hands the entry to a
 * type-specific completer, which reads the trigger field and builds the offer. A list replaces the
 * model's array only when every entry parses; the three lists succeed or fail independently.
 */
namespace Product.InAppPurchase
{
	using UnityEngine;
	using Zaltarex;
	using Zaltarex.Config;
	using static Zaltarex.GameState;
	using Zaltarex.Collections;
	using System.Collections.Generic;
	using Zaltarex.InAppPurchase;
	using Zaltarex.Utils;

	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Remote Special Offers Controller")]
    public class RemoteSpecialOffersController : ZaltarexScriptableObject, IConfigurable
    {
        [SerializeField]
        private SpecialOffersModel model;

        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();

            RemoteConfigManager.Register(this);
        }

        public void Init(Dictionary<string, object> config)
        {
            // Clearing first means a null config, a missing offers section or a rejected list
            // falls back to the model's serialized arrays, not to an earlier remote set.
            model.Clear();

            if (config == null)
            {
                return;
            }

            // Reads the nested path economy → offers; a missing level yields null and ends the
            // load.
            Dictionary<string, object> offers = config.GetDictionaryAtPath("economy", "offers");

            if (offers == null)
            {
                return;
            }

			List<object> offerList = offers.GetList("stage");

            if (offerList != null)
            {
                // Sized to the list. Example: with 3 entries where the second lacks a valid
                // product, the loop stops at i = 1, isValid becomes false, and StageOffers keeps
                // its serialized default.
                SpecialOfferByStageModel[] stageOffers = new SpecialOfferByStageModel[offerList.Count];
				bool isValid = true;

                for (int i = 0; i < stageOffers.Length; ++i)
                {
                    // Entries that are not dictionaries become null here and are rejected by
                    // ReadSpecialOfferFromConfig.
                    var offerData = offerList[i] as Dictionary<string, object>;
                    var offer = ReadSpecialOfferFromConfig<SpecialOfferByStageModel>(offerData, "stage", i, CompleteReadingStageOffer);
                    if (offer == null)
                    {
                        isValid = false;
                        break;
                    }

                    stageOffers[i] = offer;
                }

                if (isValid)
                {
                    model.StageOffers = stageOffers;
                }
            }

            // Boss offers follow the same all-or-nothing rule as stage offers.
            offerList = offers.GetList("boss");

            if (offerList != null)
            {
                SpecialOfferByBossModel[] bossOffers = new SpecialOfferByBossModel[offerList.Count];
                bool isValid = true;

                for (int i = 0; i < bossOffers.Length; ++i)
                {
                    var offerData = offerList[i] as Dictionary<string, object>;
                    var offer = ReadSpecialOfferFromConfig<SpecialOfferByBossModel>(offerData, "boss", i, CompleteReadingBossOffer);
                    if (offer == null)
                    {
						isValid = false;
                        break;
                    }

                    bossOffers[i] = offer;
                }

                if (isValid)
                {
                    model.BossOffers = bossOffers;
                }
            }

            // Day offers follow the same all-or-nothing rule.
            offerList = offers.GetList("day");

            if (offerList != null)
            {
                SpecialOfferByDaysPlayedModel[] dayOffers = new SpecialOfferByDaysPlayedModel[offerList.Count];
                bool isValid = true;

                for (int i = 0; i < dayOffers.Length; ++i)
                {
                    var offerData = offerList[i] as Dictionary<string, object>;
                    var offer = ReadSpecialOfferFromConfig<SpecialOfferByDaysPlayedModel>(offerData, "day", i, CompleteReadingDayOffer);
                    if (offer == null)
                    {
                        isValid = false;
                        break;
                    }

                    dayOffers[i] = offer;
                }

                if (isValid)
                {
                    model.DayOffers = dayOffers;
                }
            }
        }

        /// <summary>
        /// A reconfigure is a full reload through Init, so it clears overrides in the same way.
        /// </summary>
        public void Reconfigure(Dictionary<string, object> config)
        {
            Init(config);
        }

        #region Special offers reading
        /// <summary>
        /// Needs a positive "stage"; 0, a negative value or a missing key rejects the entry.
        /// </summary>
        private static SpecialOfferByStageModel CompleteReadingStageOffer(Dictionary<string, object> offerData, string listKey, int index, IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours)
        {
            int offerStage = offerData.GetIntFromJson("stage");

            if (offerStage <= 0)
            {
                return null;
            }

            SpecialOfferByStageModel offer = new SpecialOfferByStageModel();
            offer.Init(iapRewardModel, discountFactor, isKillerPack, durationInHours, offerStage);

            return offer;
        }

        /// <summary>
        /// Needs both a positive "stage" and a positive "interval". A positive interval also keeps
        /// the modulo in IsUnlockedAtStage from dividing by zero.
        /// </summary>
        private static SpecialOfferByBossModel CompleteReadingBossOffer(Dictionary<string, object> offerData, string listKey, int index, IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours)
        {
            int offerStage = offerData.GetIntFromJson("stage");

            if (offerStage <= 0)
            {
                return null;
            }

            int offerInterval = offerData.GetIntFromJson("interval");

            if (offerInterval <= 0)
            {
                return null;
            }

            SpecialOfferByBossModel offer = new SpecialOfferByBossModel();
            offer.Init(iapRewardModel, discountFactor, isKillerPack, durationInHours, offerStage, offerInterval);

            return offer;
        }

        /// <summary>
        /// Needs a positive "day"; otherwise the entry is rejected.
        /// </summary>
        private static SpecialOfferByDaysPlayedModel CompleteReadingDayOffer(Dictionary<string, object> offerData, string listKey, int index, IIAPRewardModel iapRewardModel, float discountFactor, bool isKillerPack, float durationInHours)
        {
            int offerDay = offerData.GetIntFromJson("day");

            if (offerDay <= 0)
            {
                return null;
            }

            SpecialOfferByDaysPlayedModel offer = new SpecialOfferByDaysPlayedModel();
            offer.Init(iapRewardModel, discountFactor, isKillerPack, durationInHours, offerDay);

            return offer;
        }

		/// <summary>
		/// Checks the fields every offer type shares, then calls the completer with them. The
		/// "product" id must resolve through IAP.GetIAP to an IIAPRewardModel, "discount" must be
		/// above 0, and "duration" must be a positive whole number of hours. "killer_pack" is read
		/// without a check. Any failure returns null, which makes the caller reject the whole list.
		/// </summary>
		private static T ReadSpecialOfferFromConfig<T>(Dictionary<string, object> offerData, string listKey, int index, CompleteReadingOfferFromConfig<T> completeReading) where T: SpecialOfferModel
		{
			if (offerData == null)
			{
				return null;
			}

			string offerProductID = offerData.GetString("product");
			var iapRewardModel = IAP.GetIAP(offerProductID) as IIAPRewardModel;
			if (iapRewardModel == null)
			{
				return null;
			}

			float discountFactor = offerData.GetFloatFromJson("discount");
			if (discountFactor <= 0f)
			{
				return null;
			}

			bool isKillerPack = offerData.GetBool("killer_pack");

			// Read as an int and widened to float for the completer. For example, a duration of 24
			// becomes 24f hours.
			int durationInHours = offerData.GetIntFromJson("duration");
			if (durationInHours <= 0)
			{
				return null;
			}

			return completeReading(offerData, listKey, index, iapRewardModel, discountFactor, isKillerPack, durationInHours);
		}

        #endregion
    }
}
