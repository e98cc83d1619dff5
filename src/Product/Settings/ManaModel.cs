/*
 * Holds the player's mana, its cap and the rate parameters, and serves them as text and progress
 * for the UI. Mana is stored as two doubles whose sum is the value; it is mirrored into GameState
 * on every set and announced through OnManaChanged. Setup runs in order: OnGameAwake resets the
 * parameters and splits the saved mana, OnGameSceneLoaded records the cap and sets mana from the
 * save, and afterwards cap parameter changes flow back through ManaCap so mana follows the cap. A
 * prestige reset restores the defaults, and just before notifications are scheduled it may queue a
 * mana-refilled notification.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Engagement;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Parameters;

namespace Product.Settings
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Mana Model")]
    public class ManaModel : ZaltarexScriptableObject, ITextModel, IProgressModel
    {
        public event Action<float> OnManaChanged;
        public event Action<float> OnManaCapChanged;
        public event Action<float> OnManaRegenerationRateChanged;

        [Header("Parameters")]
        [SerializeField]
        private ModifiableFloatParameter manaCap;
        [SerializeField]
        private ModifiableFloatParameter manaRegenerationRate;
        [SerializeField]
        private ModifiableFloatParameter overflowManaDrainRate;
        [SerializeField]
        private ModifiableFloatParameter refillManaMonsterManaFactor;

        [Header("Skills")]
        public RecoverManaFromTapSkillModel recoverManaFromTapSkillModel;

        [Header("Notifications")]
        [ImplementsAllInterfaces(typeof(ITextModel))]
        [SerializeField]
        private ScriptableObject manaRefilledNotificationText;
        /// <summary>
        /// Seconds of regeneration below which no refill notification is scheduled.
        /// </summary>
        [SerializeField]
        private int minSecondsToManaNotification = 1800;
        /// <summary>
        /// A notification is only considered while the effective max stage plus one is at most
        /// this.
        /// </summary>
        [SerializeField]
        private int maxStageLimitToManaNotification = 100;

        public float Mana
        {
            get
            {
                double mana = _mana1 + _mana2;
                return (float)mana;
            }
            set
            {
                // Never below 0
                float mana = Mathf.Max(value, 0f);

                // Which part absorbs the change alternates every five seconds of Time.time; the
                // other part is kept, so the sum still equals the new mana.
                if (Time.time % 10f > 5f)
                    _mana2 = mana - _mana1;
                else
                    _mana1 = mana - _mana2;

                GameState.Instance.Mana = mana;
        
                if (OnManaChanged != null)
                {
                    OnManaChanged(mana);
                }
            }
        }

        /// <summary>
        /// Cap last applied through the setter or taken at scene load; the setter measures changes
        /// against it.
        /// </summary>
        private float lastManaCap;
        public int ManaCap
        {
            get
            {
                return Mathf.FloorToInt(manaCap.GetValue());
            }
            set
            {
                // Before the game is loaded, the cap is stored without touching mana or
                // lastManaCap.
                if (!GameController.Instance.IsGameLoaded)
                {
                    manaCap.SetValue(value);
                    return;
                }

                // The difference is measured against lastManaCap rather than the parameter.
                // Raising the cap from 10 to 15 adds 5 mana. Lowering it clamps mana down only
                // when mana is above the new cap; an unchanged cap keeps any overflow.
                float difference = value - lastManaCap;

                if (difference > 0f)
                    Mana += difference;
                else if (difference < 0f && value < Mana)
                    Mana = value;
                else if (Mathf.Approximately(difference, 0f))
                    return;
            
                // The handler is detached around the write, so any change event raised by SetValue
                // can't re-enter this setter.
                manaCap.OnParameterChanged -= OnManaCapParameterChanged;
                manaCap.SetValue(value);
                manaCap.OnParameterChanged += OnManaCapParameterChanged;
                lastManaCap = value;
            }
        }

        public int OverflowManaCap
        {
            get
            {
                // Cap plus cap times the refill factor, floored: cap 10 with factor 1 gives 20,
                // and with factor 0.35 gives 10 + 3 = 13.
                return ManaCap + Mathf.FloorToInt(ManaCap * refillManaMonsterManaFactor.GetValue());
            }
        }

        public ModifiableFloatParameter ManaRegenerationRate
        {
            get { return manaRegenerationRate; }
        }

        public ModifiableFloatParameter OverflowManaDrainRate
        {
            get { return overflowManaDrainRate; }
        }

        public ModifiableFloatParameter RefillManaMonsterManaFactor
        {
            get { return refillManaMonsterManaFactor; }
        }

        [SerializeField]
        private float baseManaRegenerationRate = 2f;
        public float BaseManaRegenerationRate
        {
            get { return baseManaRegenerationRate; }
        }

        [SerializeField]
        private float baseOverflowManaDrainRate = 2f;
        public float BaseOverflowManaDrainRate
        {
            get { return baseOverflowManaDrainRate; }
        }

        [SerializeField]
        private Color overflowManaColor = Color.red;
        public Color OverflowManaColor
        {
            get { return overflowManaColor; }
        }

        private string overflowManaColorHex = string.Empty;
        public string OverflowManaColorHex
        {
            get
            {
                // The hex string is looked up in a cache keyed by the color and is computed with
                // ColorUtils.ToHex only when the lookup returns null.
                overflowManaColorHex = CachedPropertyBase<Color, string>.Get(overflowManaColor) ??
                                       ColorUtils.ToHex(overflowManaColor);
            
                // A missing or empty cache entry is then overwritten with the value just chosen.
                if (string.IsNullOrEmpty(CachedPropertyBase<Color, string>.Get(overflowManaColor)))
                    CachedPropertyBase<Color, string>.Set(overflowManaColor, overflowManaColorHex);
            
                return overflowManaColorHex;
            }
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();

            // The parameters start from fixed defaults on every game awake: cap 10, base
            // regeneration, refill factor 1 and base drain rate.
            manaCap.SetValue(10f);
            manaRegenerationRate.SetValue(baseManaRegenerationRate);
            refillManaMonsterManaFactor.SetValue(1f);
            overflowManaDrainRate.SetValue(baseOverflowManaDrainRate);

            // The saved mana is split at a random point between the two parts; only their sum
            // matters.
            _mana1 = GameState.Instance.Mana * UnityEngine.Random.value;
            _mana2 = GameState.Instance.Mana - _mana1;

            manaRegenerationRate.OnParameterChanged += OnManaRegenerationRateParameterChanged;
            NotificationsManager.OnBeforeActualScheduleNotifications += OnBeforeActualScheduleNotifications;
        }

        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();
            PrestigeSettings.OnPrestigeReset += ResetMana;
        }

        public override void OnGameSceneLoaded()
        {
            base.OnGameSceneLoaded();

            // lastManaCap must be set before Mana and before the cap handler is attached, or the
            // first cap change would be measured from zero and add the whole cap to mana.
            lastManaCap = ManaCap;
        
            // A new version fills mana to the cap; otherwise the saved mana is truncated to a
            // whole number.
            if (GameState.Instance.NewVersion)
                Mana = lastManaCap;
            else
                Mana = (int)GameState.Instance.Mana;
        
            manaCap.OnParameterChanged -= OnManaCapParameterChanged;
            manaCap.OnParameterChanged += OnManaCapParameterChanged;
        }

        protected void OnDestroy()
        {
            NotificationsManager.OnBeforeActualScheduleNotifications -= OnBeforeActualScheduleNotifications;
            PrestigeSettings.OnPrestigeReset -= ResetMana;
        }

        // Texts: 0:CurrentMana 1:CurrentManaCap 2:ManaRegenerationRate 3:OverflowManaDrainRate
        public string GetText(int index = 0)
        {
            switch (index)
            {

                case 0:
                    // Mana above the cap is wrapped in a color tag with the overflow color; both
                    // branches floor the value, so 12.7 shows as 12.
                    if (Mana > ManaCap)
                    {
                        return string.Format("<color=#{0}>{1}</color>",
                                             OverflowManaColorHex,
                                             Mathf.FloorToInt(Mana));
                    }
                    else
                    {
                        return Mathf.FloorToInt(Mana).ToString();
                    }

                case 1:
                    return ManaCap.ToString();

                case 2:
                    return ManaRegenerationRate.ToString();

                case 3:
                    return OverflowManaDrainRate.ToString();

                default:
                    return string.Empty;
            }       
        }

        public float GetProgress(int index = 0)
        {
            // Ratio of mana to cap, limited to 1 so overflow reads as 1: mana 5 of cap 10 gives
            // 0.5.
            return Mathf.Min(Mana / ManaCap, 1f);
        }

        private void ResetMana()
        {
            // This goes through the ManaCap setter, so when the game is loaded, lowering the cap
            // also clamps mana above 10 down to 10.
            ManaCap = 10;
            manaRegenerationRate.SetValue(baseManaRegenerationRate);
            refillManaMonsterManaFactor.SetValue(1f);
            overflowManaDrainRate.SetValue(baseOverflowManaDrainRate);
        }

        private void OnManaCapParameterChanged(ModifiableParameter<float> parameter, float value)
        {
            // Cap parameter changes are floored and fed to the setter, which adjusts mana; 14.8
            // becomes 14.
            ManaCap = Mathf.FloorToInt(value);
        }

        private void OnManaRegenerationRateParameterChanged(ModifiableParameter<float> parameter, float value)
        {
            if (OnManaRegenerationRateChanged != null)
            {
                OnManaRegenerationRateChanged(value);
            }
        }

        private double _mana1 = 909.0900268554688;
        private double _mana2 = 90.9000015258789f;

        private void OnBeforeActualScheduleNotifications()
        {
            // Less than half mana and the max stage still within the notification limit.
            if (Mana / ManaCap < 0.5f &&
                GameState.EffectiveMaxStage + 1 <= maxStageLimitToManaNotification)
            {
                // Seconds to refill are the missing mana ÷ rate × 60, rounded up: cap 100, mana 20
                // and rate 2 give 80 / 2 × 60 = 2400 seconds.
                float difference = ManaCap - Mana;
                int secondsToRecover = Mathf.CeilToInt(difference / ManaRegenerationRate.GetValue() * 60f);

                // Refills shorter than minSecondsToManaNotification schedule nothing; at the
                // default of 1800, the example above qualifies.
                if (secondsToRecover >= minSecondsToManaNotification)
                {
                    ScriptableSingleton<NotificationsManager>.Instance.ScheduleNotificationInSeconds(NotificationsConfig.MANA_REFILLED_ID,
                                                                                                    secondsToRecover,
                                                                                                    "Hopeless Heroes",
                                                                                                    (manaRefilledNotificationText as ITextModel).GetText(),
                                                                                                    string.Empty,
                                                                                                    false,
                                                                                                    false);
                }
            }
        }
    }
}
