using UnityEngine;
using UnityEngine.UI;

namespace Zaltarex.UI
{
    /// <summary>
    /// Shows the progress as the fill amount of the Image on its object.
    /// </summary>
    [RequireComponent(typeof(Image))]
    public class FilledImageProgressBar : ProgressBarBase
    {
        protected override void ShowProgress(float progress)
        {
            GetComponent<Image>().fillAmount = progress;
        }
    }
}
