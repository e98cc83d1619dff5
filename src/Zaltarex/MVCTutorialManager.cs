using System;
using UnityEngine;

namespace Zaltarex
{
    /// <summary>Shows the tutorials; a tutorial is shown once, and the shown ones are kept in the saved state.</summary>
    [CreateAssetMenu(menuName = "Zaltarex/Tutorial Manager")]
    public class MVCTutorialManager : ScriptableSingleton<MVCTutorialManager>
    {
        /// <summary>A tutorial step and the screen rectangle it points at.</summary>
        [Serializable]
        public class TutorialUI
        {
            public Tutorial tutorialId;
            public Rect uiElement;
        }

        public bool IsTutorialShown(Tutorial tutorial)
        {
            return GameState.Instance.ShownTutorials.Contains(tutorial.ToString());
        }

        public void SetTutorialAsShown(Tutorial tutorial)
        {
            if (!IsTutorialShown(tutorial))
                GameState.Instance.ShownTutorials.Add(tutorial.ToString());
        }

        /// <summary>Shows a tutorial, once: it is kept as shown in the saved state.</summary>
        public void ShowTutorial(Tutorial tutorial)
        {
            SetTutorialAsShown(tutorial);
            GameStateManager.Save();
        }
    }
}
