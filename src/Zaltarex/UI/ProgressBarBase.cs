using UnityEngine;

namespace Zaltarex.UI
{
    /// <summary>
    /// A bar showing a progress from 0 (empty) to 1 (full).
    /// </summary>
    public abstract class ProgressBarBase : MonoBehaviour
    {
        float currentProgress;

        public float CurrentProgress
        {
            get { return currentProgress; }
            set
            {
                currentProgress = value;
                ShowProgress(value);
            }
        }

        protected abstract void ShowProgress(float progress);
    }
}
