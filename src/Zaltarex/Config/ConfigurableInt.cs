using System;
using UnityEngine;
using Zaltarex.Collections;

namespace Zaltarex.Config
{
    /// <summary>
    /// An int set in the inspector that the remote config overrides when it holds the param's key
    /// (its number); StaticValue keeps the inspector's value.
    /// </summary>
    [Serializable]
    public class ConfigurableInt
    {
        [SerializeField] private IntParam param;
        [SerializeField] private int value;

        public int Value
        {
            get
            {
                if (param == IntParam.StaticValue)
                    return value;
                return RemoteConfigManager.Config.GetIntFromJson(((int)param).ToString(), value);
            }
        }

        public static implicit operator int(ConfigurableInt configurable)
        {
            return configurable.Value;
        }
    }
}
