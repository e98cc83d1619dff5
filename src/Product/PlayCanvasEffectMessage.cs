/*
 * Pairs a canvas-effect message with a generator asset. The effect kind chosen on the asset in the
 * Inspector is copied into a new message by New, and the message then only exposes it for reading.
 */
using UnityEngine;
using Zaltarex.Messages;
using Product.UI;

namespace Product
{
    [CreateAssetMenuAttribute(menuName = "Hopeless Heroes/Messages/Play Canvas Effect",
        fileName = "PlayCanvasEffectMessage")]
    public class PlayCanvasEffectMessageGenerator : MessageGeneratorPredicateBase<PlayCanvasEffectMessage>
    {
        [SerializeField] private CanvasEffectsTypes canvasEffect;
        
        /// <summary>
        /// Each call returns a distinct message object built from the current field value.
        /// </summary>
        public override object New()
        {
            return new PlayCanvasEffectMessage(canvasEffect);
        }
    }

    public class PlayCanvasEffectMessage
    {
        private CanvasEffectsTypes canvasEffect;

        public CanvasEffectsTypes CanvasEffect => canvasEffect;

        public PlayCanvasEffectMessage(CanvasEffectsTypes canvasEffect)
        {
            this.canvasEffect = canvasEffect;
        }
    }
}
