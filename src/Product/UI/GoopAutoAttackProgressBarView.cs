/*
 * Shows the pet's auto-attack progress. A pet attack-progress event only raises a flag, and the
 * next Update copies the pet's attack progress into the bar. Each frame while the auto-attack
 * model is active, the fill image's alpha rises with the time elapsed toward the model's next
 * auto-attack time. Draw subscribes and resets the bar, and OnDisable unsubscribes.
 */
namespace Product.UI
{
    using UnityEngine;
    using UnityEngine.UI;
    using Zaltarex.UI;
    using Product.Gameplay;

    public class GoopAutoAttackProgressBarView : UIView
    {
        [SerializeField] FilledImageProgressBar progressBar;
        [SerializeField] Image fillImage;
        [SerializeField] GoopAutoAttackModel goopAutoAttackModel;
        [SerializeField] float maxAlpha = 0.8f;

        float nextAttackTime = 0f;
        float lastAttackTime = 0f;

        Pet pet = null;

        bool updateProgressBar = false;

        protected override void Awake() 
        {
            pet = GameReferences.Instance.pet;
            lastAttackTime = Time.time;
        }
        protected void OnDisable() 
        {
            Pet.OnPetAttackProgressed -= UpdateProgress;
        }
        public override void Draw(object message)
        {
            base.Draw(message);

            // Removing first keeps repeated Draw calls from adding the handler twice.
            Pet.OnPetAttackProgressed -= UpdateProgress;
            Pet.OnPetAttackProgressed += UpdateProgress;
            progressBar.CurrentProgress = 0f;
            UpdateProgress();
        }

        void UpdateProgress() 
        {
            // The bar is written at most once per frame, in Update.
            updateProgressBar = true;
        }

        protected void Update()
        {
            if(updateProgressBar)
            {
                updateProgressBar = false;
                if(goopAutoAttackModel.IsActive)
                {
                    progressBar.CurrentProgress = pet.AttackProgress + 0.05f;
                }
            }

            if(!goopAutoAttackModel.IsActive)    
                return;

            // A later scheduled attack restarts the timing window at the current time.
            if (goopAutoAttackModel.NextAutoAttackTime > nextAttackTime)
            {
                nextAttackTime = goopAutoAttackModel.NextAutoAttackTime;
                lastAttackTime = Time.time;
            }

            var currentAttackTime = Time.time - lastAttackTime;
            var nextAttackDelay = nextAttackTime - lastAttackTime;

            // Example: the window starts at 10 and the next attack is at 12, so at 11 progress is
            // 0.5 and alpha is 0.4 with maxAlpha 0.8; the clamp holds alpha at maxAlpha once the
            // attack time passes.
            var attackProgress = Mathf.Min(currentAttackTime / nextAttackDelay, 1f);

            var targetAlpha = attackProgress * maxAlpha;

            var color = fillImage.color;
            color.a = targetAlpha;
            fillImage.color = color;
        }
    }
}
