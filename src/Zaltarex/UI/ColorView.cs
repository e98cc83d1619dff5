/*
 * Tints a UI Graphic from a color model. On each draw, whatever the message, it reads the color at
 * a fixed index from the model and assigns it.
 */
using UnityEngine;
using UnityEngine.UI;
using Zaltarex.Utils;

namespace Zaltarex.UI
{
    public class ColorView : UIView
    {
        [SerializeField]
        private Graphic graphic;
        [ImplementsAllInterfaces(typeof(IColorModel))]
        [SerializeField]
        private UnityEngine.Object colorModel;
        [SerializeField]
        private int colorIndex;

        protected override void Awake()
        {
            base.Awake();

            // Done in Awake so the graphic reference is ready before Draw sets its color.
            ComponentUtils.InitReferenceToComponentInChildren(this, ref graphic);
        }

        public override void Draw(object message)
        {
            // The message is ignored, and base.Draw is not called.
            IColorModel colorModel = this.colorModel as IColorModel;
            graphic.color = colorModel.GetColor(colorIndex);
        }
    }
}
