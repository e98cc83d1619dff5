/*
 * Produces rich-text strings wrapped in a color tag. The text and the color can each come from a
 * linked model or from the serialized fallback fields. Each GetText call first refreshes those
 * fields from the models. It then turns the color into a hex string, reusing a per-color cache.
 */
#pragma warning disable 0108 //The new keyword is required because it hides inherited member.

namespace Zaltarex.UI
{
    using Zaltarex.Utils;
    using UnityEngine;
    using UnityEngine.Serialization;

    public class ColoredTextModelComponent : MonoBehaviour, ITextModel
    {
        [ImplementsAllInterfaces(typeof(ITextModel))]
        [FormerlySerializedAs("model")]
        [SerializeField]
        private UnityEngine.Object textModel;

        [FormerlySerializedAs("modelIndex")]
        [SerializeField]
        private int textIndex;

        [ConditionalHide("textModel", true, true)]
        [SerializeField]
        private string text;

        [ImplementsAllInterfaces(typeof(IColorModel))]
        [SerializeField]
        private UnityEngine.Object colorModel;

        [SerializeField]
        private int colorIndex;

        [ConditionalHide("colorModel", true, true)]
        [SerializeField]
        private Color textColor = Color.white;

        public string GetText(int index = 0)
        {
            if (textModel != null)
            {
                // The index argument of GetText is not used here; the serialized textIndex picks
                // the entry, and the result overwrites the text field.
                this.text = (this.textModel as ITextModel).GetText(this.textIndex);
            }

            if (colorModel != null)
            {
                this.textColor = (this.colorModel as IColorModel).GetColor(this.colorIndex);
            }

            string hex = CachedPropertyBase<Color, string>.Get(this.textColor) ?? ColorUtils.ToHex(this.textColor);
            // The computed hex is stored only when the cache had nothing for this color.
            if (string.IsNullOrEmpty(CachedPropertyBase<Color, string>.Get(this.textColor)))
            {
                CachedPropertyBase<Color, string>.Set(this.textColor, hex);
            }

            return string.Format("<color=#{0}>{1}</color>", hex, text);
        }
    }
}
