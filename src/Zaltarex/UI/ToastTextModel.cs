/*
 * Holds toast settings in a ScriptableObject that also acts as a text model. Its fields have no
 * SerializeField, so Unity does not save them. They are filled at runtime through SetToastText and
 * read back through the properties.
 */
namespace Zaltarex.UI
{
    using UnityEngine;

    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/UI/Toast Text Model")]
    public class ToastTextModel : ScriptableObject, ITextModel
    {
        private ITextModel textModel;
        private int textSize;
        private string text;
        private float screenHeight;
        private int textIndex;
        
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
        public string GetText(int index = 0)
        {
            if (textModel != null)
            {
                // The caller's index is forwarded here, not the stored TextIndex; with no linked
                // model, the stored literal text is returned instead.
                return textModel.GetText(index);
            }

            return this.text;
        }

        public void SetToastText(ITextModel textModel, int textSize, float screenHeight, int textIndex, string text)
        {
            // All five values are replaced together; a null textModel makes GetText fall back to
            // text.
            this.textModel = textModel;
            this.textSize = textSize;
            this.screenHeight = screenHeight;
            this.textIndex = textIndex;
            this.text = text;
        }
    }
}
