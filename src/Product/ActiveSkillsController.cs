/*
 * Runs the timed active skills of the skill tree: goop mega hit, goop tap for gold, tap on object
 * for mega hit and boss weak spot each dispatch a global message, then re-arm a delay drawn from
 * their ShowTimeInterval. Chains start at scene load for skills already unlocked, or when
 * SubtreeSkillUpgradedMessage reports a skill's first level, and the weak spot chain also restarts
 * on each SpawnBossMessage. The tap damage skill works through SpellsActivator events instead,
 * holding a tap damage bonus while any spell is active. Every delay is a coroutine on
 * GameController.Instance, and during a prestige each timed skill re-arms with a fixed delay
 * without dispatching.
 */
using Product.Boss;
using Product.Gameplay;
using Zaltarex;
using Zaltarex.Utils;
using UnityEngine;
using Product.Settings;
using Product.Graphics.Gameplay.Spells;
using Zaltarex.Messages;
using static Zaltarex.GameState;

namespace Product
{
    /// <summary>
    /// Schedules the timed active skills. Each unlocked skill re-arms its own delay after it fires,
    /// so one chain runs per skill. A reset stops the pending delays, and a chain also ends at its
    /// next tick once the skill reports IsLocked.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/" + "Skill Tree/" + "Active Skills Controller")]
    public class ActiveSkillsController : ZaltarexScriptableObject, IMessageHandler
    {
        /// <summary>
        /// The skill models are read for IsLocked, Order and UpgradeLevel; the timed ones also give
        /// ShowTimeInterval, the range each random delay is drawn from.
        /// </summary>
        [SerializeField]
        private GoopMegaHitSkillModel goopMegaHitSkillModel;
        /// <summary>
        /// Set from a goop mega hit dispatch until its ShowDuration elapses; while it is set,
        /// ActivateGoopTapForGold defers instead of dispatching.
        /// </summary>
        bool isGoopMegaHitSkillShowing;
        [SerializeField]
        private GoopTapForGoldSkillModel goopTapForGoldSkillModel;
        /// <summary>
        /// The matching flag for goop tap for gold, checked by ActivateGoopMegaHit before it
        /// dispatches.
        /// </summary>
        bool isGoopTapForGoldSkillShowing;
        [SerializeField]
        private TapDamageWhenSpellActiveSkillModel tapDamageWhenSpellActiveSkillModel;
        /// <summary>
        /// True while the tap damage bonus is applied, from the first active spell until the last
        /// one ends; it keeps a second overlapping spell from applying the bonus again.
        /// </summary>
        bool isDamageWhenSpellActiveSkillActive;
        [SerializeField]
        private TapOnObjectForMegaHitSkillModel tapOnObjectForMegaHitSkillModel;
        [SerializeField]
        private BossWeakSpotSkillModel bossWeakSpotSkillModel;
        /// <summary>
        /// Only one weak spot delay is kept pending: ScheduleBossWeakSpot stops the stored one
        /// before storing a new one, so a boss spawn while a delay waits does not start a second
        /// chain.
        /// </summary>
        private Coroutine bossWeakSpotTimer;
        /// <summary>
        /// The pending delays of the other timed chains, stopped by a reset so that a skill bought
        /// again runs one chain.
        /// </summary>
        private Coroutine goopMegaHitTimer;
        private Coroutine goopTapForGoldTimer;
        private Coroutine tapOnObjectForMegaHitTimer;
        
        /// <summary>
        /// The multiplier last passed to ApplyBonus, kept so the same value goes to RemoveBonus
        /// later; it is 1 while no bonus is applied.
        /// </summary>
        private float tapDamageMultiplierWhenSpellActive = 1f;
        
        public override void OnGameAwake()
        {
            base.OnGameAwake();
            
            // Upgrades start chains, resets stop them, and boss spawns restart the weak spot
            // chain.
            GlobalMessagesHub.Instance.Subscribe<SubtreeSkillUpgradedMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<SkillsResetMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<SpawnBossMessage>(this);
        }
        
        public override void OnGameSceneLoaded()
        {
            base.OnGameSceneLoaded();

            // Skills unlocked in the saved state start here, and the first fire comes after a
            // random delay rather than at once.
            if (!this.goopMegaHitSkillModel.IsLocked)
            {
                this.goopMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopMegaHit, RandomUtils.Range(this.goopMegaHitSkillModel.ShowTimeInterval));
            }

            if (!this.goopTapForGoldSkillModel.IsLocked)
            {
                this.goopTapForGoldTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopTapForGold, RandomUtils.Range(this.goopTapForGoldSkillModel.ShowTimeInterval));
            }
            
            if (!this.tapDamageWhenSpellActiveSkillModel.IsLocked)
            {
                SpellsActivator.OnSpellActivated += ActivateDamageWhenSpellActive;
            }
                
            if (!this.tapOnObjectForMegaHitSkillModel.IsLocked)
            {
                this.tapOnObjectForMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateTapOnObjectForMegaHit, RandomUtils.Range(this.tapOnObjectForMegaHitSkillModel.ShowTimeInterval));
            }
            
            // The weak spot chain starts here only in the middle of a boss fight; otherwise the
            // next SpawnBossMessage starts it.
            if (!this.bossWeakSpotSkillModel.IsLocked && WorldsManager.Instance.IsFightingBoss)
            {
                ScheduleBossWeakSpot();
            }
        }
        
        public void OnMessage<T>(T message) where T : class
        {
            // Handlers are picked by the message's runtime type; any other type falls through with
            // no effect.
            var type = message.GetType();
            
            if (type == typeof(SubtreeSkillUpgradedMessage))
            {
                var skillOrder = (message as SubtreeSkillUpgradedMessage).SkillOrder;
                CheckIfShouldActivateSkill(skillOrder);
                
                return;
            }

            if (type == typeof(SkillsResetMessage))
            {
                DeactivateAllSkills();
                
                return;
            }

            if (type == typeof(SpawnBossMessage))
            {
                if (!this.bossWeakSpotSkillModel.IsLocked)
                {
                    ScheduleBossWeakSpot();
                }

                return;
            }
        }        

        private void CheckIfShouldActivateSkill(int skillOrder)
        {
            if (skillOrder == goopMegaHitSkillModel.Order)
            {
                // Only the first purchase, level 1, starts a chain or hooks the spell event; later
                // levels start nothing, so one chain keeps running and reads the model afresh at
                // each tick.
                if (goopMegaHitSkillModel.UpgradeLevel == 1)
                {
                    this.goopMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopMegaHit, RandomUtils.Range(this.goopMegaHitSkillModel.ShowTimeInterval));
                }
            }
            else if (skillOrder == goopTapForGoldSkillModel.Order)
            {
                if (goopTapForGoldSkillModel.UpgradeLevel == 1)
                {
                    this.goopTapForGoldTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopTapForGold, RandomUtils.Range(this.goopTapForGoldSkillModel.ShowTimeInterval));
                }
            }
            else if (skillOrder == tapDamageWhenSpellActiveSkillModel.Order)
            {
                if (tapDamageWhenSpellActiveSkillModel.UpgradeLevel == 1)
                {
                    SpellsActivator.OnSpellActivated += ActivateDamageWhenSpellActive;
                }
            }
            else if (skillOrder == tapOnObjectForMegaHitSkillModel.Order)
            {
                if (tapOnObjectForMegaHitSkillModel.UpgradeLevel == 1)
                {
                    this.tapOnObjectForMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateTapOnObjectForMegaHit, RandomUtils.Range(this.tapOnObjectForMegaHitSkillModel.ShowTimeInterval));
                }
            }
            else if (skillOrder == bossWeakSpotSkillModel.Order)
            {
                // A weak spot bought outside a boss fight waits for the next SpawnBossMessage.
                if (bossWeakSpotSkillModel.UpgradeLevel == 1 && WorldsManager.Instance.IsFightingBoss)
                {
                    ScheduleBossWeakSpot();
                }
            }
        }

        private void ScheduleBossWeakSpot()
        {
            if (this.bossWeakSpotTimer != null)
            {
                GameController.Instance.StopCoroutine(this.bossWeakSpotTimer);
            }

            this.bossWeakSpotTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateBossWeakSpot, RandomUtils.Range(this.bossWeakSpotSkillModel.ShowTimeInterval));
        }
        
        private void DeactivateAllSkills()
        {
            // The spell hook is removed and the timed chains' pending delays are stopped. The weak
            // spot's chain stops on its next tick, as its skill reports IsLocked.
            SpellsActivator.OnSpellActivated -= ActivateDamageWhenSpellActive;
            foreach (Coroutine timer in new[] { this.goopMegaHitTimer, this.goopTapForGoldTimer, this.tapOnObjectForMegaHitTimer })
            {
                if (timer != null)
                {
                    GameController.Instance.StopCoroutine(timer);
                }
            }
        }
        
        private void ActivateBossWeakSpot()
        {
            // A locked skill or a finished boss fight ends the chain without re-arming; a later
            // first-level upgrade or boss spawn starts it again through ScheduleBossWeakSpot.
            if (this.bossWeakSpotSkillModel.IsLocked)
            {
                return;
            }
            
            if (!WorldsManager.Instance.IsFightingBoss)
            {
                return;
            }

            // The stored handle is stopped and cleared before either branch below stores a new
            // delay.
            if (this.bossWeakSpotTimer != null)
            {
                GameController.Instance.StopCoroutine(this.bossWeakSpotTimer);
            }
            
            this.bossWeakSpotTimer = null;
            
            // During a prestige nothing is dispatched; the chain checks again after a fixed 20
            // instead of a random interval.
            if (PrestigeSettings.Instance.IsDuringPrestige)
            {
                this.bossWeakSpotTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateBossWeakSpot, 20);
                return;
            }

            GlobalMessagesHub.Instance.Dispatch(BossWeakSpotSkillActivatedMessage.instance);
            this.bossWeakSpotTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateBossWeakSpot, RandomUtils.Range(this.bossWeakSpotSkillModel.ShowTimeInterval));
        }

        private void ActivateTapOnObjectForMegaHit()
        {
            // Once the skill reports IsLocked, the chain ends here without re-arming.
            if (this.tapOnObjectForMegaHitSkillModel.IsLocked)
            {
                return;
            }
            
            if (PrestigeSettings.Instance.IsDuringPrestige)
            {
                // Prestige defers the skill with the fixed delay instead of dispatching.
                this.tapOnObjectForMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateTapOnObjectForMegaHit, 20);
                return;
            }
            
            GlobalMessagesHub.Instance.Dispatch(TapOnObjectForMegaHitSkillActivatedMessage.instance);
            
            this.tapOnObjectForMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateTapOnObjectForMegaHit, RandomUtils.Range(this.tapOnObjectForMegaHitSkillModel.ShowTimeInterval));
        }
        
        private void ActivateDamageWhenSpellActive(Spell spell)
        {
            // A second spell activated while the bonus is on does not stack another bonus; only
            // the deactivation hook is added.
            if (this.isDamageWhenSpellActiveSkillActive)
            {
                SpellsActivator.OnSpellDeactivated += DeactivateDamageWhenSpellActive;
                return;
            }

            // The multiplier is read once per activation and stored, so removal later passes the
            // same value even if the skill's level changed meanwhile.
            this.tapDamageMultiplierWhenSpellActive = this.tapDamageWhenSpellActiveSkillModel.GetTapDamageMultiplier();
            
            BonusesSettings.Instance.ApplyBonus(BonusType.TapDamage.ToString(), tapDamageMultiplierWhenSpellActive);
            
            // The hook stays until the last active spell ends, when
            // DeactivateDamageWhenSpellActive removes it.
            SpellsActivator.OnSpellDeactivated += DeactivateDamageWhenSpellActive;

            this.isDamageWhenSpellActiveSkillActive = true;
        }
        
        private void DeactivateDamageWhenSpellActive(Spell spell, bool now)
        {
            // If any spell other than the one ending is still active, the bonus is kept; with
            // spells A and B active, A ending returns here and B ending then removes the bonus.
            foreach (SpellLevel spellLevel in GameState.Instance.Spells)
            {
                if (spellLevel.Spell != spell)
                {
                    if (SpellsActivator.IsSpellActive(spellLevel.Spell))
                    {
                        return;
                    }
                }
            }
            
            // Removal uses the stored multiplier rather than a fresh read, matching the value
            // ApplyBonus received.
            BonusesSettings.Instance.RemoveBonus(BonusType.TapDamage.ToString(), tapDamageMultiplierWhenSpellActive);
            
            SpellsActivator.OnSpellDeactivated -= DeactivateDamageWhenSpellActive;

            this.isDamageWhenSpellActiveSkillActive = false;
            this.tapDamageMultiplierWhenSpellActive = 1f;
        }
        
        private void ActivateGoopMegaHit()
        {
            if (this.goopMegaHitSkillModel.IsLocked)
            {
                return;
            }
            
            if (PrestigeSettings.Instance.IsDuringPrestige)
            {
                this.goopMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopMegaHit, 20);
                return;
            }
            
            // A tap for gold still showing defers this skill until just after it ends: a
            // ShowDuration of 5 gives a retry after 6.
            if (this.isGoopTapForGoldSkillShowing)
            {
                this.goopMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopMegaHit, this.goopTapForGoldSkillModel.ShowDuration + 1f);
                return;
            }

            GlobalMessagesHub.Instance.Dispatch(GoopMegaHitSkillActivatedMessage.instance);
            
            this.isGoopMegaHitSkillShowing = true;
            // This end delay is not stored in goopMegaHitTimer, so it runs alongside the next fire
            // delay and only clears the showing flag.
            CoroutineUtils.DelaySeconds(GameController.Instance, OnGoopMegaHitOver, this.goopMegaHitSkillModel.ShowDuration);
            this.goopMegaHitTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopMegaHit, RandomUtils.Range(this.goopMegaHitSkillModel.ShowTimeInterval));
        }
        
        private void OnGoopMegaHitOver()
        {
            this.isGoopMegaHitSkillShowing = false;
        }

        private void ActivateGoopTapForGold()
        {
            if (this.goopTapForGoldSkillModel.IsLocked)
            {
                return;
            }
            
            if (PrestigeSettings.Instance.IsDuringPrestige)
            {
                this.goopTapForGoldTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopTapForGold, 20);
                return;
            }
            
            // The mirror of the mega hit check: it waits for the mega hit's ShowDuration plus 1
            // before trying again.
            if (this.isGoopMegaHitSkillShowing)
            {
                this.goopTapForGoldTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopTapForGold, this.goopMegaHitSkillModel.ShowDuration + 1f);
                return;
            }

            GlobalMessagesHub.Instance.Dispatch(GoopTapForGoldSkillActivatedMessage.instance);
            
            this.isGoopTapForGoldSkillShowing = true;
            CoroutineUtils.DelaySeconds(GameController.Instance, OnGoopTapForGoldOver, this.goopTapForGoldSkillModel.ShowDuration);
            this.goopTapForGoldTimer = CoroutineUtils.DelaySeconds(GameController.Instance, ActivateGoopTapForGold, RandomUtils.Range(this.goopTapForGoldSkillModel.ShowTimeInterval));
        }
        
        private void OnGoopTapForGoldOver()
        {
            this.isGoopTapForGoldSkillShowing = false;
        }
    }
}
