/*
 * Builds the bonus display text and icon for a serialized bonus model. Awake caches the cast
 * model. Each getter then reads the model's bonus key and looks up its config in the bonuses
 * settings, returning null when the key is null or empty or the lookup returns null. The text
 * indices give a translated prefix, the formatted bonus value, a translated suffix, or all three
 * joined.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI.Animations;
using Zaltarex.Parameters;
using Zaltarex.UI;
using Product.Meta;
using Product.Settings;
using Product.UI;
using Zaltarex.Locale;

namespace Product.Gameplay
{
	public class BonusModelComponent : MonoBehaviour, ITextModel, ISpriteModel
	{
		[SerializeField, ImplementsAllInterfaces(typeof(IBonusModel))]
		UnityEngine.Object bonusModel;

		IBonusModel _bonusModel;

		/// <summary>
		/// These values are the cases GetText switches on; FULL_BONUS_TEXT_INDEX joins the texts at
		/// indices 0, 1 and 2, in that order.
		/// </summary>
		public const int DESCRIPTION_PREFIX_TEXT_INDEX = 0;
		public const int BONUS_VALUE_TEXT_INDEX = 1;
		public const int DESCRIPTION_SUFFIX_TEXT_INDEX = 2;
		public const int FULL_BONUS_TEXT_INDEX = 3;

		protected void Awake()
		{
			// Until Awake has run, _bonusModel is null, so GetConfig and every getter would
			// dereference a null field.
			_bonusModel = bonusModel as IBonusModel;
		}

		#region SimpleBonusModel

		public string BonusValueText
		{
			get
			{
				var cfg = GetConfig();

				if (cfg == null)
				{
					return null;
				}

				// The config's isPercent flag alone decides whether the value is shown as a
				// percentage or as a plain float.
				var format = cfg.isPercent ? DisplayValueType.Percent : DisplayValueType.Float;

				return FloatParameterText.GetFloatText(_bonusModel.BonusValue, format, false);
			}
		}

		public Sprite BonusIcon
		{
			get
			{
				var cfg = GetConfig();

				if (cfg == null)
				{
					return null;
				}

				return cfg.icon;
			}
		}

		#endregion

		BonusConfig GetConfig()
		{
			var bonus = _bonusModel.Bonus;

			if (string.IsNullOrEmpty(bonus))
			{
				return null;
			}

			return ScriptableSingleton<BonusesSettings>.Instance.GetBonusConfig(bonus);
		}

		public string GetText(int index = 0)
		{
			var bonusCfg = GetConfig();

			if (bonusCfg == null)
			{
				return null;
			}

			switch (index)
			{
				case DESCRIPTION_PREFIX_TEXT_INDEX:
					var translatedDescriptionPrefix = ScriptableSingleton<LocalizationManager>.Instance.TranslateToSelectedLanguage(bonusCfg.descriptionPrefixId);

					// The default text is used only when the translation comes back null; an empty
					// translation is returned as it is.
					return translatedDescriptionPrefix ?? bonusCfg.defaultDescriptionPrefix;

				case BONUS_VALUE_TEXT_INDEX:
					return BonusValueText;

				case DESCRIPTION_SUFFIX_TEXT_INDEX:
					var translatedDescriptionSuffix = ScriptableSingleton<LocalizationManager>.Instance.TranslateToSelectedLanguage(bonusCfg.descriptionSuffixId);

					return translatedDescriptionSuffix ?? bonusCfg.defaultDescriptionSuffix;
		
				case FULL_BONUS_TEXT_INDEX:
					// Each part looks the config up again: GetText(1) reads it once itself and
					// once more inside BonusValueText, so one full text costs five lookups.
					return GetText(DESCRIPTION_PREFIX_TEXT_INDEX) + GetText(BONUS_VALUE_TEXT_INDEX) +
					       GetText(DESCRIPTION_SUFFIX_TEXT_INDEX);

				default:
					return null;
			}
		}

		/// <summary>
		/// The index is ignored; every index returns the bonus icon.
		/// </summary>
		public Sprite GetSprite(int index = 0)
		{
			return BonusIcon;
		}
	}
}
