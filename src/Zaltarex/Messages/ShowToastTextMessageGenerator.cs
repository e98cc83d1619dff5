/*
 * Builds toast messages from inspector data. The generator component holds a text model reference
 * or literal text, a text index, a text size and a screen height, and each call to New() packs
 * them into a fresh ShowToastTextMessage. The message itself is a read-only carrier: its
 * constructor narrows the text model to ITextModel and exposes every value through getter-only
 * properties.
 */
#pragma warning disable 0108

namespace Zaltarex.Messages
{
    using Zaltarex.UI;
    using UnityEngine;
    using Zaltarex.Utils;

    public class ShowToastTextMessageGenerator : MessageGeneratorPredicateComponent<ShowToastTextMessage>
    {
        [ImplementsAllInterfaces(typeof(ITextModel))]
        [SerializeField]
        private UnityEngine.Object textModel;

        [ConditionalHide("textModel", true, true)]
        [SerializeField]
        private string text;

        [SerializeField]
        private int textIndex;

        [SerializeField]
        private int textSize;

        [SerializeField]
        private float screenHeight;

        public override object New()
        {
            // The arguments follow the constructor's parameter order (size, height, index, text),
            // which differs from the field declaration order.
            return new ShowToastTextMessage(this.textModel, this.textSize, this.screenHeight, this.textIndex, this.text);
        }
    }

    public class ShowToastTextMessage
    {
        private ITextModel textModel;
        private int textIndex;
        private int textSize;
        private float screenHeight;
        private string text;
        public ShowToastTextMessage(UnityEngine.Object textModel, int textSize, float screenHeight, int textIndex, string text)
        {
            if (textModel != null)
            {
                // An object that does not implement ITextModel leaves TextModel null, so only Text
                // carries content in that case.
                this.textModel = textModel as ITextModel;
            }
            this.text = text;
            this.textIndex = textIndex;
            this.textSize = textSize;
            this.screenHeight = screenHeight;
        }

        public ITextModel TextModel
        {
            get { return this.textModel; }
        }
        public int TextSize
        {
            get { return this.textSize; }
        }
        public float ScreenHeight
        {
            get { return this.screenHeight; }
        }
        public int TextIndex
        {
            get { return this.textIndex; }
        }
        public string Text
        {
            get { return this.text; }
        }
    }
}
