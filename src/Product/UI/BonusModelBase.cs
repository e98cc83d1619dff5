using UnityEngine;
using Zaltarex;
using Zaltarex.Locale;
using Product.Settings;

namespace Product.UI
{
    /// <summary>
    /// Base of the bonus models: a subclass names the bonus and its value; the texts and the icon
    /// come from the bonus's config.
    /// </summary>
    public abstract class BonusModelBase : MonoBehaviour, IBonusModel
    {
        public const int DESCRIPTION_PREFIX_TEXT_INDEX = 0;
        public const int BONUS_VALUE_TEXT_INDEX = 1;
        public const int DESCRIPTION_SUFFIX_TEXT_INDEX = 2;
        public const int FULL_BONUS_TEXT_INDEX = 3;

        public abstract string Bonus { get; }
        public abstract float BonusValue { get; }

        /// <summary>
        /// Null for any index when there is no bonus; a missing translation falls back to the
        /// config's default text.
        /// </summary>
        public string GetText(int index = 0)
        {
            BonusConfig config = GetConfig();
            if (config == null)
                return null;

            switch (index)
            {
                case DESCRIPTION_PREFIX_TEXT_INDEX:
                    return config.GetText(0);
                case BONUS_VALUE_TEXT_INDEX:
                    return FloatParameterText.GetFloatText(BonusValue, config.isPercent ? DisplayValueType.Percent : DisplayValueType.Float);
                case DESCRIPTION_SUFFIX_TEXT_INDEX:
                    return config.GetText(1);
                case FULL_BONUS_TEXT_INDEX:
                    return GetText(DESCRIPTION_PREFIX_TEXT_INDEX) + GetText(BONUS_VALUE_TEXT_INDEX) + GetText(DESCRIPTION_SUFFIX_TEXT_INDEX);
                default:
                    return null;
            }
        }

        public Sprite GetSprite(int index = 0)
        {
            BonusConfig config = GetConfig();
            return config == null ? null : config.icon;
        }

        BonusConfig GetConfig()
        {
            string bonus = Bonus;
            if (string.IsNullOrEmpty(bonus))
                return null;
            return ScriptableSingleton<BonusesSettings>.Instance.GetBonusConfig(bonus);
        }
    }
}
