using System.Collections.Generic;

namespace Product.InAppPurchase
{
    /// <summary>
    /// Delegate to deal with converting the configuration of the offers from JSON to a model
    /// </summary>
    public delegate T CompleteReadingOfferFromConfig<T>(
        Dictionary<string, object> offerData,   // the entire JSON
        string listKey,                         // the subkey to locate the name/sprite/description from the JSON - should match what's in Localization.en.csv
        int index,                              // the index of the item in the list
        IIAPRewardModel iapRewardModel,         // the rewards that come with an IAP offer
        float discountFactor,                   // the discount applied to the price, typically computed by OfferForStarter...() based on FloatParam.StarterPackDiscountFactor 
        bool isKillerPack,                      // whether or not this IAP comes with a boost to bonuses, typically only used in happy hour
        float durationInHours                   // how long is this IAP valid for after the player has first seen it
    );
}
