using System.Collections.Generic;
using Product;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Reporting;

/// <summary>
/// The attribution SDK's callbacks: the SDK, started with the scene, answers the install's conversion data
/// once; an organic install has no media source. The data is kept for a later login and sent on.
/// </summary>
public class AppsFlyerTrackerCallbacks : ZaltarexScriptableObject
{
    public static string mediaSource = null;
    public static string campaign = null;

    public override void OnGameSceneLoaded()
    {
        AppsFlyer.init(BIConfig.APPSFLYER_DEV_KEY, didReceiveConversionData);
    }

    private void didReceiveConversionData(Dictionary<string, string> conversionData)
    {
        conversionData.TryGetValue("media_source", out mediaSource);
        conversionData.TryGetValue("campaign", out campaign);
        GlobalMessagesHub.Instance.Dispatch(new ConversionDataReceivedMessage(mediaSource, campaign));
    }
}
