using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Config;

namespace Product.Config
{
    /// <summary>
    /// The stage at which each feature unlocks, keyed by the feature's IntParam: the remote config's value
    /// under the param's number, else the one set here, else 0 (unlocked from the start).
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Game Features Unlock Model")]
    public class GameFeaturesUnlockModel : ScriptableSingleton<GameFeaturesUnlockModel>
    {
        [Serializable]
        public class FeatureUnlockStage
        {
            public IntParam feature;
            public int stage;
        }

        [SerializeField]
        private FeatureUnlockStage[] features;

        public int GetMaxStageToUnlock(IntParam feature)
        {
            FeatureUnlockStage unlock = Array.Find(features, entry => entry.feature == feature);
            return RemoteConfigManager.Config.GetIntFromJson(((int)feature).ToString(), unlock == null ? 0 : unlock.stage);
        }
    }
}
