/*
 * Tracks how many skills across the skill tree can be upgraded and how many of those the player
 * has already seen, exposing the difference as text. A skill point balance change triggers a
 * recount, and SkillAvailabilityChangedMessage goes out when the count changes. Opening the skill
 * tree menu marks the current count as seen; closing it records a fresh count, so the displayed
 * number returns to zero until more skills become upgradable.
 */
using Zaltarex;
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.UI.Messages;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/" + "Skill Tree/" + "NewSkillNotificationController")]
    public class NewSkillNotificationController : ScriptableSingleton<NewSkillNotificationController>, IMessageHandler, ITextModel
    {
        [SerializeField]
        private SkillTreeModel skillTreeModel;
        
        /// <summary>
        /// The available count recorded when the skill tree menu was last shown or hidden; the
        /// displayed number is how far the current count exceeds it.
        /// </summary>
        private int lastSeenAvailableSkillCount;
        private int currentAvailableSkillCount;
        /// <summary>
        /// With 5 skills upgradable now and 3 when the menu was last seen, this gives 2.
        /// </summary>
        public int NewlyAvailableSkillCount
        {
            get
            {
                return this.currentAvailableSkillCount - lastSeenAvailableSkillCount;
            }
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            
            // Both counts start at zero each game awake; the first real count comes from the check
            // at scene load.
            this.lastSeenAvailableSkillCount = 0;
            this.currentAvailableSkillCount = 0;
        }
        
        public override void OnGameSceneLoaded()
        {
            base.OnGameSceneLoaded();
            
            // Subscribing and then counting once sets the starting number before any balance
            // change arrives.
            GlobalMessagesHub.Instance.Subscribe<RootUIHiddenMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RootUIShownMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<CurrencyBalanceChangedMessage>(this);
            
            CheckForNewAvailableSkills();
        }
        
        public void OnMessage<T>(T message) where T : class
        {
            var type = message.GetType();
            
            if (type == typeof(CurrencyBalanceChangedMessage))
            {
                var currency = (message as CurrencyBalanceChangedMessage).Currency;
                
                // Only skill point balance changes trigger a recount.
                if (currency == Currency.SkillPoints)
                {
                    CheckForNewAvailableSkills();
                }
                
                return;
            }

            if (type == typeof(RootUIHiddenMessage))
            {
                var uiName = (message as RootUIHiddenMessage).UIName;

                if (uiName == Menu.SkillTreeMenu.ToString())
                {
                    // Closing the menu records a fresh count rather than
                    // currentAvailableSkillCount, so skills that changed availability while the
                    // menu was open count as seen.
                    this.lastSeenAvailableSkillCount = CalculateAvailableSkillsAmount();
                }
                
                return;
            }

            if (type == typeof(RootUIShownMessage))
            {
                var uiName = (message as RootUIShownMessage).UIName;

                if (uiName == Menu.SkillTreeMenu.ToString())
                {
                    // Opening the menu marks every available skill as seen and dispatches so
                    // listeners refresh the displayed number to 0.
                    this.lastSeenAvailableSkillCount = this.currentAvailableSkillCount;
                    GlobalMessagesHub.Instance.Dispatch(SkillAvailabilityChangedMessage.instance);
                }
                
                return;
            }            
        }

        private void CheckForNewAvailableSkills()
        {
            var availableSkillCount = CalculateAvailableSkillsAmount();
            
            // Listeners are notified only when the number changes, so a balance change that leaves
            // it the same sends nothing.
            if (currentAvailableSkillCount != availableSkillCount)
            {
                this.currentAvailableSkillCount = availableSkillCount;
                GlobalMessagesHub.Instance.Dispatch(SkillAvailabilityChangedMessage.instance);
            }
        }

        private int CalculateAvailableSkillsAmount()
        {
            // Counts every skill in every subtree whose CanUpgrade is true; a tree with no
            // subtrees gives 0.
            int availableSkillCount = 0;
            
            for (int i = 0; i < this.skillTreeModel.SubtreesAmount; i++)
            {
                var subtree = this.skillTreeModel.GetSubtree(i); 
                for (int j = 0; j < subtree.SkillsAmount; j++)
                {
                    if (subtree.GetSkillAtIndex(j).CanUpgrade)
                    {
                        availableSkillCount++;
                    }
                }
            }

            return availableSkillCount;
        }
        
        public string GetText(int index = 0)
        {
            // Index 0 is the newly available count as text; any other index gives an empty string.
            switch (index)
            {
                case 0:
                    return NewlyAvailableSkillCount.ToString();
            }
            
            return string.Empty;
        }
    }
}
