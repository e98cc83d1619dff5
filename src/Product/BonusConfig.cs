/*
 * Serializable bonus settings that expose a localized description prefix and suffix as text, each
 * falling back to a stored default, and one icon as the sprite, alongside float, int and big-int
 * parameters and percent and multiply flags.
 */
using System;
using Zaltarex;
using Zaltarex.Locale;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Parameters;
using UnityEngine;

namespace Product
{
    [Serializable]
    public class BonusConfig : ITextModel, ISpriteModel, IModel
    {
        [EnumBasedString(typeof(Settings.BonusType))]
        public string bonus;
        public string descriptionPrefixId;
        public string defaultDescriptionPrefix;
        public string descriptionSuffixId;
        public string defaultDescriptionSuffix;
        public ModifiableFloatParameter floatParameter;
        public ModifiableIntParameter intParameter;
        public ModifiableBigIntParameter bigIntParameter;
        public bool isMultiplied;
        public bool isPercent;
        public Sprite icon;
        public BonusValueType valueType;
        
        /// <summary>
        /// Index 0 yields the prefix and 1 the suffix; any other index, such as 2 or -1, yields an
        /// empty string.
        /// </summary>
        public string GetText(int index = 0)
        {
            
            switch (index)
            {
                case 0:
                    string descriptionPrefix =
                        LocalizationManager.Instance.TranslateToSelectedLanguage(descriptionPrefixId);
                    // Only a null translation triggers the default, so an empty translated string
                    // is returned unchanged.
                    return descriptionPrefix == null ? defaultDescriptionPrefix : descriptionPrefix;
                case 1:
                    string descriptionSuffix =
                        LocalizationManager.Instance.TranslateToSelectedLanguage(descriptionSuffixId);
                    return descriptionSuffix == null ? defaultDescriptionSuffix : descriptionSuffix;
            }

            return string.Empty;
        }

        public Sprite GetSprite(int index = 0)
        {
            // The index is ignored; every index returns the same icon.
            return icon;
        }
    }
}
