/*
 * Plays configured canvas effect objects when a PlayCanvasEffectMessage arrives. Awake builds a
 * lookup from the serialized configs and subscribes to the global hub, and OnDestroy unsubscribes.
 * Each message passes checks on active state, lookup presence and current stage before its object
 * is restarted.
 */
using Product.Gameplay;
using UnityEngine;
using System.Collections.Generic;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using System;
using static Zaltarex.Utils.MathsUtils;

namespace Product.UI
{
    public class CanvasEffectsController : MonoBehaviour, IMessageHandler
    {
        [SerializeField] private CanvasEffectsConfig[] _canvasEffects = default;

        private Dictionary<CanvasEffectsTypes, CanvasEffectsConfig> canvasEffects = new Dictionary<CanvasEffectsTypes, CanvasEffectsConfig>();

        protected void Awake()
        {
            foreach (CanvasEffectsConfig canvasEffect in _canvasEffects)
            {
                // If two configs parse to the same type, the later entry overwrites the earlier
                // one.
                canvasEffects[EnumUtils.ParseEnum<CanvasEffectsTypes>(canvasEffect.type)] = canvasEffect;
            }

            GlobalMessagesHub.Instance.Subscribe<PlayCanvasEffectMessage>(this);
        }

        protected void OnDestroy()
        {
            GlobalMessagesHub.Instance.Unsubscribe<PlayCanvasEffectMessage>(this);
        }

        public void OnMessage<T>(T message) where T : class
        {
            // Messages received while inactive are dropped, not queued.
            if (!gameObject.activeInHierarchy) return;

            Type messageType = message.GetType();

            if (messageType == typeof(PlayCanvasEffectMessage))
            {
                CanvasEffectsTypes effect = (message as PlayCanvasEffectMessage).CanvasEffect;

                if (!canvasEffects.ContainsKey(effect)) return;

                CanvasEffectsConfig config = canvasEffects[effect];

                // The effect plays only when the range check equals showInRange: with range 2..5,
                // stage 7 and showInRange false, the check returns false, so it plays.
                if (config.stagesIndexRange.IsInRange(WorldsManager.Instance.CurrentStage) != config.showInRange) return;

                // Turning the object off and back on restarts an effect that is already showing.
                config.canvasEffectObject.SetActive(false);
                config.canvasEffectObject.SetActive(true);
            }
        }

        [Serializable]
        public struct CanvasEffectsConfig
        {
            [EnumBasedString(typeof(CanvasEffectsTypes))] public string type;
            public GameObject canvasEffectObject;
            public IntRange stagesIndexRange;
            public bool showInRange;
        }
    }
}
