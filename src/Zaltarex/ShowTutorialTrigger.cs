using UnityEngine;

namespace Zaltarex
{
    /// <summary>Waits, while its tutorial has not been shown, for what should show it.</summary>
    public abstract class ShowTutorialTrigger : ZaltarexScriptableObject, IMessageHandler
    {
        [SerializeField]
        private Tutorial tutorialId;
        /// <summary>Seconds between the trigger and the tutorial.</summary>
        [SerializeField]
        protected float showDelay;

        /// <summary>Where the tutorial points; set once it is known.</summary>
        public MVCTutorialManager.TutorialUI tutorialUI;

        public Tutorial TutorialId => tutorialId;

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            if (!MVCTutorialManager.Instance.IsTutorialShown(tutorialId))
                RegisterToTrigger();
        }

        protected abstract void RegisterToTrigger();

        protected abstract void UnregisterToTrigger();

        public virtual void OnMessage<T>(T message) where T : class
        {
        }

        /// <summary>Shows the tutorial; it triggers only once.</summary>
        protected void OnTrigger()
        {
            UnregisterToTrigger();
            MVCTutorialManager.Instance.ShowTutorial(tutorialId);
        }
    }
}
