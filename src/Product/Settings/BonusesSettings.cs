using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Product.UI;

namespace Product.Settings
{
    /// <summary>
    /// The bonuses by BonusType name. A bonus changes the parameter of its BonusConfig: multiplies it when
    /// the config says so, else adds to it; RemoveBonus undoes ApplyBonus.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Bonuses Settings")]
    public class BonusesSettings : ScriptableSingleton<BonusesSettings>
    {
        [SerializeField]
        private BonusConfig[] bonuses;

        /// <summary>The bonuses in effect, so that a prestige can take them all off.</summary>
        private readonly List<KeyValuePair<string, float>> appliedBonuses = new List<KeyValuePair<string, float>>();

        public BonusConfig GetBonusConfig(string key)
        {
            return System.Array.Find(bonuses, config => config.bonus == key);
        }

        public DisplayValueType GetBonusValueType(string key)
        {
            BonusConfig config = GetBonusConfig(key);
            if (config.isPercent)
                return DisplayValueType.Percent;
            return config.intParameter != null ? DisplayValueType.Int : DisplayValueType.Float;
        }

        public void ApplyBonus(string key, float value)
        {
            appliedBonuses.Add(new KeyValuePair<string, float>(key, value));
            Change(GetBonusConfig(key), value, false);
        }

        /// <summary>Takes off a bonus in effect; one that is not (a prestige took it off) changes nothing.</summary>
        public void RemoveBonus(string key, float value)
        {
            if (appliedBonuses.Remove(new KeyValuePair<string, float>(key, value)))
                Change(GetBonusConfig(key), value, true);
        }

        /// <summary>Takes off every bonus in effect, leaving each parameter at its base value.</summary>
        public void RemoveAllBonuses()
        {
            for (int i = appliedBonuses.Count - 1; i >= 0; i--)
                RemoveBonus(appliedBonuses[i].Key, appliedBonuses[i].Value);
        }

        private static void Change(BonusConfig config, float value, bool undo)
        {
            if (config.isMultiplied && undo)
                value = 1f / value;
            else if (undo)
                value = -value;
            if (config.floatParameter != null)
            {
                float current = config.floatParameter.GetValue();
                config.floatParameter.SetValue(config.isMultiplied ? current * value : current + value);
            }
            else if (config.intParameter != null)
            {
                int current = config.intParameter.GetValue();
                config.intParameter.SetValue(config.isMultiplied ? Mathf.RoundToInt(current * value) : current + Mathf.RoundToInt(value));
            }
            else
            {
                BigInt current = config.bigIntParameter.GetValue();
                config.bigIntParameter.SetValue(config.isMultiplied ? current * value : current + (long)Mathf.Round(value));
            }
        }
    }
}
