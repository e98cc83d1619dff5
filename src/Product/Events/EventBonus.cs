/*
 * Holds a serializable bonus: a string key tagged with Settings.BonusType, plus its value.
 */
using System;
using Zaltarex.Utils;

namespace Product.Events
{
    [Serializable]
    public class EventBonus
    {
        [EnumBasedString(typeof(Settings.BonusType))] public string bonus = default;
        public float value = default;
    }
}
