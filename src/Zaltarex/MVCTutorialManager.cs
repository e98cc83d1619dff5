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

        /// <summary>The trigger of the tutorial on screen; it fills in where the tutorial points.</summary>
        public ShowTutorialTrigger CurrentTrigger { get; private set; }

        public bool IsTutorialShown(Tutorial tutorial)
        {
            return GameState.Instance.ShownTutorials.Contains(tutorial.ToString());
        }

        public void SetTutorialAsShown(Tutorial tutorial)
        {
            if (!IsTutorialShown(tutorial))
                GameState.Instance.ShownTutorials.Add(tutorial.ToString());
        }

        public void ShowTutorial(ShowTutorialTrigger trigger)
        {
            CurrentTrigger = trigger;
            SetTutorialAsShown(trigger.TutorialId);
            GameStateManager.Save();
        }
    }
}
