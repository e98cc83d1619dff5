using UnityEngine;

using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;
using Zaltarex.Locale;

using Product.Settings;

namespace Product.UI
{
    /// <summary>
    /// Text and sprite model for a <see cref="IGoopModel"/>.
    /// </summary>
    public class GoopBonusModel : MonoBehaviour, IBonusModel, ISpriteModel
    {
        /// <summary>
        /// Text index of description prefix.
        /// </summary>
        public const int DESCRIPTION_PREFIX_TEXT_INDEX = 0;
        /// <summary>
        /// Text index of bonus value.
        /// </summary>
        public const int BONUS_VALUE_TEXT_INDEX = 1;
        /// <summary>
        /// Text index of description suffix.
        /// </summary>
        public const int DESCRIPTION_SUFFIX_TEXT_INDEX = 2;
        /// <summary>
        /// Text index of full bonus text.
        /// </summary>
        public const int FULL_BONUS_TEXT_INDEX = 3;
        /// <summary>
        /// Text index of damage bonus text.
        /// </summary>
        public const int DAMAGE_BONUS_TEXT_INDEX = 4;

        [ImplementsAllInterfaces(typeof(IGoopModel))]
        [SerializeField] Object _goopModel;
        /// <summary>
        /// When true, will always use bonus values for shard 'calculations'.
        /// </summary>
        [SerializeField] bool alwaysUseActiveBonus;
        /// <summary>
        /// Offset to limit what levels the bonus value calculations are done on.
        /// </summary>
        [SerializeField] int levelOffset;
        /// <summary>
        /// Cached cast of the serialized object. While the cast yields null, every access retries
        /// it.
        /// </summary>
        IGoopModel goopModel;

        IGoopModel Goop 
            => goopModel == null ? goopModel = _goopModel as IGoopModel : goopModel;

        public string Bonus => Goop == null ? null : Goop.Bonus;
        /// <summary>
        /// With alwaysUseActiveBonus the value is computed as if the shard were active at its level
        /// plus levelOffset; for example, level 3 with an offset of -1 is computed at level 2.
        /// </summary>
        public float BonusValue => Goop == null ? 0f : (alwaysUseActiveBonus ? Goop.CalculateActiveBonusValue(Goop.Level + levelOffset) : Goop.BonusValue);

        public string GetText(int index = 0)
        {
            BonusConfig config = GetConfig();
            if (config == null)
                return null;

            switch (index)
            {
                case DESCRIPTION_PREFIX_TEXT_INDEX:
                    // A null translation falls back to the config's default prefix, so a missing
                    // localization id still shows text.
                    string result = ScriptableSingleton<LocalizationManager>.Instance.TranslateToSelectedLanguage(config.descriptionPrefixId);
                    return result ?? config.defaultDescriptionPrefix;
                case BONUS_VALUE_TEXT_INDEX:
                    DisplayValueType displayValueType = config.isPercent ? DisplayValueType.Percent : DisplayValueType.Float;
                    return FloatParameterText.GetFloatText(BonusValue, displayValueType);
                case DESCRIPTION_SUFFIX_TEXT_INDEX:
                    result = ScriptableSingleton<LocalizationManager>.Instance.TranslateToSelectedLanguage(config.descriptionSuffixId);
                    return result ?? config.defaultDescriptionSuffix;
                case FULL_BONUS_TEXT_INDEX:
                    // A null part joins as an empty string, so the full text is just the parts
                    // that are present.
                    return GetText(DESCRIPTION_PREFIX_TEXT_INDEX) + GetText(BONUS_VALUE_TEXT_INDEX) + GetText(DESCRIPTION_SUFFIX_TEXT_INDEX);
                case DAMAGE_BONUS_TEXT_INDEX:
                    // Reads Goop directly. This is only reached after GetConfig found a bonus, and
                    // that requires a non-null Goop.
                    float damage = alwaysUseActiveBonus ? Goop.CalculateActiveDamagePercent(Goop.Level + levelOffset) : Goop.CalculateDamagePercent();
                    // The value is truncated, not rounded, to two decimals: 12.349 gives
                    // "+12.34%". It is printed as a plain number with "%" added, so 12.34 means
                    // 12.34 percent.
                    return "+" + (Mathf.FloorToInt(damage * 100) / 100f) + "%";
                default:
                    return null;
            }
        }

        public Sprite GetSprite(int index = 0)
        {
            BonusConfig config = GetConfig();
            if (config == null)
                return null;

            return config.icon;
        }


        /// <summary>
        /// Returns null when there is no goop or the bonus name is empty, and every text and sprite
        /// getter then returns null.
        /// </summary>
        BonusConfig GetConfig()
        {
            string bonus = Bonus;
            if (string.IsNullOrEmpty(bonus))
                return null;

            return ScriptableSingleton<BonusesSettings>.Instance.GetBonusConfig(bonus);
        }
    }
}
