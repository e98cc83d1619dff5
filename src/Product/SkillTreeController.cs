/*
 * Carries out skill tree requests that arrive through the global messages hub: upgrading one
 * skill, paying gems to reset the whole tree, reapplying bonuses and granting the tutorial skill
 * point. At awake it pads the saved upgrade level list to the tree's largest order, and at late
 * awake it reapplies the saved levels' bonuses. An upgrade spends skill points, swaps the skill's
 * applied effect for the next level's and saves locally and to the server; a successful one
 * broadcasts SubtreeSkillUpgradedMessage, which ActiveSkillsController uses to start a skill's
 * chain. A reset refunds invested points, charges gems, clears every subtree and broadcasts
 * SkillsResetMessage.
 */
using Zaltarex;
using Zaltarex.InAppPurchase;
using UnityEngine;
using Zaltarex.Gameplay;
using Zaltarex.Messages;
using Zaltarex.Purchasing;
using Zaltarex.Reporting;
using static Zaltarex.GameState;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/" + "Skill Tree/" + "Skill Tree Controller")]
    public class SkillTreeController : ScriptableSingleton<SkillTreeController>, IMessageHandler
    {
        [SerializeField]
        private SkillTreeModel skillTreeModel;

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            
            GlobalMessagesHub.Instance.Subscribe<RequestUpgradeSkillMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestResetSkillsMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestResetOnPrestigeMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestReapplyOnPrestigeMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestSkillPointFromTutorialMessage>(this);

            // This holds the largest SkillsMaxOrder across subtrees. For example,
            // subtrees with 6 and 9 give 9, the length the saved level list must reach.
            var skillsMaxOrder = 0;

            for (int i = 0; i < this.skillTreeModel.SubtreesAmount; i++)
            {
                if (this.skillTreeModel.GetSubtree(i).SkillsMaxOrder > skillsMaxOrder)
                {
                    skillsMaxOrder = this.skillTreeModel.GetSubtree(i).SkillsMaxOrder;
                }
            }
            
            // Only missing entries are appended as level 0, so saved levels are kept; a list of 4
            // with a maximum of 9 gains 5 zeros, and a list already 9 or longer is left as is.
            for (int i = GameState.Instance.SkillsUpgradeLevels.Count; i < skillsMaxOrder; i++)
            {
                GameState.Instance.SkillsUpgradeLevels.Add(0);
            }
        }
        
        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();
            
            // Saves updated from before the version named here get their reset count zeroed.
            if (GameState.Instance.HasUpdatedFromBeforeVersion("2.0.07"))
            {
                GameState.Instance.SkillsResetCount = 0;
            }

            // The saved levels' bonuses go back into effect at each start.
            ApplySkillsBonuses();
        }

        public void OnMessage<T>(T message) where T : class
        {
            var type = message.GetType();
            
            // Requests are routed by the message's runtime type.
            if (type == typeof(RequestUpgradeSkillMessage))
            {
                UpgradeSkill((message as RequestUpgradeSkillMessage).SkillModel);
                return;
            }
            
            if (type == typeof(RequestResetSkillsMessage))
            {
                ResetSkills();
                return;
            }

            if (type == typeof(RequestResetOnPrestigeMessage))
            {
                ResetSkillsBonuses();
                return;
            }
            
            if (type == typeof(RequestReapplyOnPrestigeMessage))
            {
                ApplySkillsBonuses();
                return;
            }
            
            if (type == typeof(RequestSkillPointFromTutorialMessage))
            {
                GiveTutorialSkillPoint();
            }
        }

        private static void UpgradeSkill(ISubtreeSkillModel skill)
        {
            // The message and the event go out only when the upgrade has happened.
            if (skill.CanUpgrade && Upgrade(skill))
            {
                GlobalMessagesHub.Instance.Dispatch(new SubtreeSkillUpgradedMessage(skill.Order));
 
                var dataObject = BI.GetDataObject();
                // The analytics event records the skill's order under "position" and its level
                // after the upgrade under "duration".
                dataObject["position"] = skill.Order;
                dataObject["duration"] = skill.CurrentLevel;
    
                GameImpl.LogGameEvent("SkillUpgraded", dataObject);
            }
        }
        
        public static bool Upgrade(ISubtreeSkillModel skill)
        {
            // A failed check of the skills' last-modified stamp ends the upgrade before any points
            // are spent.
            if (!GameState.ValidateLastModifiedBeforeAction(GameState.Instance.SkillsLastModified))
                return false;
            
            // If the balance cannot cover Cost, nothing has changed yet and false is returned.
            if (!CurrencyManager.SpendAmount(Currency.SkillPoints, skill.Cost))
            {
                return false;
            }

            // Invested points grow by what was paid; a reset later zeroes them after refunding the
            // tree's TotalInvestedPoints.
            skill.SubtreeModel.InvestedPoints += skill.Cost;

            // The current level's effect is removed before the level rises and the new one is
            // applied, so levels do not stack; a locked skill has no effect to remove.
            if (!skill.IsLocked)
            {
                skill.SkillModel.RemoveSkill();
            }
            skill.CurrentLevel++;
            skill.SkillModel.ApplySkill();
            
            // Cost is recomputed from the new level before saving, so the next upgrade charges the
            // new price.
            skill.UpdateCost();
            
            GameStateManager.RequestSaveToServer();
            GameStateManager.Save();
            return true;
        }
        
        private void ResetSkills()
        {
            // When CanResetSkills is false, the popup asks for the gem shortfall: a ResetCost of
            // 50 with 30 gems asks for 20.
            if(!skillTreeModel.CanResetSkills)
            {                
                var amount = skillTreeModel.ResetCost - CurrencyManager.GetBalance(Currency.Gems);
                GlobalMessagesHub.Instance.Dispatch(new RequestShowInsufficientFundsPopupMessage(Currency.Gems, amount));
                return;
            }

            // These are read before the refund and the spend: the gem balance and cost go to the
            // purchase log, and the earned total is restored afterwards so the reset leaves it
            // unchanged.
            var oldTotalSkillPointsEarned = GameState.Instance.TotalSkillPointsEarned;
            var oldGemsAmount = CurrencyManager.GetBalance(Currency.Gems);
            var oldResetCost = skillTreeModel.ResetCost;

            // The refund is read before the loop below zeroes each subtree's InvestedPoints.
            CurrencyManager.EarnAmount(Currency.SkillPoints, skillTreeModel.TotalInvestedPoints, false);
            
            CurrencyManager.SpendAmount(Currency.Gems, oldResetCost);

            for (var i = 0; i < skillTreeModel.SubtreesAmount; i++)
            {
                var subtreeModel = skillTreeModel.GetSubtree(i);

                subtreeModel.InvestedPoints = 0;
                subtreeModel.ResetSkills();
            }
            
            GameState.Instance.TotalSkillPointsEarned = oldTotalSkillPointsEarned;
            GameState.Instance.SkillsResetCount += 1;

            CurrencyPurchaseController.LogPurchaseEvents("ResetSkills", "Cleaning", Currency.Gems, oldResetCost, oldGemsAmount);
            
            GameStateManager.RequestSaveToServer();
            GameStateManager.Save();
            
            // Sent after saving; ActiveSkillsController stops its chains on this message.
            GlobalMessagesHub.Instance.Dispatch(SkillsResetMessage.instance);
        }

        private void ResetSkillsBonuses()
        {

        }

        /// <summary>
        /// Applies each subtree's skill bonuses at start and again after a prestige.
        /// </summary>
        private void ApplySkillsBonuses()
        {
            for (int i = 0; i < this.skillTreeModel.SubtreesAmount; i++)
            {
                var skillsSubtree = this.skillTreeModel.GetSubtree(i); 
                skillsSubtree.ApplySkillsBonuses();
            }
        }

        private void GiveTutorialSkillPoint()
        {
            // The point is granted once, and only to a player with no upgraded skill; saved levels
            // such as 0, 2, 0 set the flag without granting anything.
            if (!this.skillTreeModel.ReceivedSkillPointFromTutorial)
            {
                foreach (uint upgradeLevel in GameState.Instance.SkillsUpgradeLevels)
                {
                    if (upgradeLevel > 0)
                    {
                        skillTreeModel.ReceivedSkillPointFromTutorial = true;
                        break;
                    }
                }
                
                if(!skillTreeModel.ReceivedSkillPointFromTutorial)
                {
                    skillTreeModel.ReceivedSkillPointFromTutorial = true;
                    CurrencyManager.EarnAmount(Currency.SkillPoints, 1, false);
                    GlobalMessagesHub.Instance.Dispatch(EarnedSkillPointsFromTutorialMessage.instance);
                }
            }
        }
    }
}
