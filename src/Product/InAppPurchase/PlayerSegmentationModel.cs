/*
 * Holds the configured default tier and the current segmentation tier, and converts between the
 * media source strings stored in GameState and the InstallSource enum. InstallSource is derived on
 * every read rather than stored, so it changes as soon as GameState.MediaSource does.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.InAppPurchase
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/IAP/Player Segmentation Model")]
    public class PlayerSegmentationModel : ScriptableObject
    {
        public const string FACEBOOK_MEDIA_SOURCE = "Facebook Ads";
        public const string IRONSOURCE_MEDIA_SOURCE = "ironsource_int";
        public const string GOOGLEADWORDS_MEDIA_SOURCE = "googleadwords_int";

        [SerializeField]
        private int defaultPlayerTier;

        //debug
        [Header("Debug")]
        [SerializeField, ReadOnly]
        private int playerSegmentationTier;

        public int DefaultPlayerTier => defaultPlayerTier;

        public int PlayerSegmentationTier
        {
            get => playerSegmentationTier;
            set => playerSegmentationTier = value;
        }

        public InstallSource InstallSource
        {
            get
            {
                string mediaSource = GameState.Instance.MediaSource;
                // Null or empty means Organic, and an unrecognised string also ends at Organic
                // through GetInstallSource. Matching is exact and case-sensitive, so "facebook
                // ads" counts as Organic.
                return string.IsNullOrEmpty(mediaSource) ? InstallSource.Organic : GetInstallSource(mediaSource);
            }
        }

        private static InstallSource GetInstallSource(string mediaSource)
        {
            switch (mediaSource)
            {
                case FACEBOOK_MEDIA_SOURCE:
                    return InstallSource.Facebook;
                case IRONSOURCE_MEDIA_SOURCE:
                    return InstallSource.IronSource;
                case GOOGLEADWORDS_MEDIA_SOURCE:
                    return InstallSource.GoogleAdWords;
            }
            return InstallSource.Organic;
        }

        public static string GetMediaSource(InstallSource installSource)
        {
            switch (installSource)
            {
                case InstallSource.Facebook:
                    return FACEBOOK_MEDIA_SOURCE;
                case InstallSource.IronSource:
                    return IRONSOURCE_MEDIA_SOURCE;
                case InstallSource.GoogleAdWords:
                    return GOOGLEADWORDS_MEDIA_SOURCE;
            }
            // Organic and any other value give the literal "Organic", which GetInstallSource maps
            // back to Organic. As a result, Facebook, IronSource, GoogleAdWords and Organic each
            // survive a round trip.
            return "Organic";
        }
    }
}
