/*
 * A ScriptableObject controller that handles hero upgrade and hero skill purchase requests
 * arriving through the global message hub. For an upgrade, it first refreshes the hero's damage
 * multiplier data if the hero can be upgraded, then spends the cost, adds the levels to buy, saves
 * the game state and dispatches the request's success response. For a skill purchase, it looks up
 * the next skill index to buy, spends only when that skill can be bought, unlocks it, saves and
 * dispatches the success response. When spending or unlocking fails, no success message is sent.
 */
using UnityEngine;
using Zaltarex.Messages;
using Zaltarex;
using Product.Settings;
using Product.Upgrades;
using Product.Config;
using Product.Analytics;



namespace Product.Gameplay
{
	[CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Controllers/All Heroes Controller", fileName = "AllHeroesController")]
	public class AllHeroesController : ZaltarexScriptableObject, IMessageHandler
	{
		/// <summary>
		/// The subscriptions are made in the late awake phase; without them the hub never routes
		/// either request type to OnMessage.
		/// </summary>
		public override void OnGameLateAwake()
		{
			base.OnGameLateAwake();

			GlobalMessagesHub.Instance.Subscribe<RequestUpgradeHeroMessage>(this);
			GlobalMessagesHub.Instance.Subscribe<RequestPurchaseHeroSkillMessage>(this);
		}

		public void OnMessage<T>(T message) where T : class
		{
			// Handlers are chosen by exact runtime type, so a subclass of either request would
			// match neither branch.
			var type = message.GetType();

			if (type == typeof(RequestUpgradeHeroMessage))
			{
				int heroOrder = (message as RequestUpgradeHeroMessage).HeroOrder;
				// Runs before Upgrade so it compares against the level before the purchase, and
				// only when the balance pays for the purchase.
				if (HeroSettings.GetHero(heroOrder).CanUpgrade)
				{
					CheckDamageMultiplier(heroOrder);
				}

				if (Upgrade(heroOrder))
				{
					var successMsg = (message as RequestUpgradeHeroMessage).GenerateSuccessResponseMessage();
					GlobalMessagesHub.Instance.Dispatch(successMsg);
				}
			}

			if (type == typeof(RequestPurchaseHeroSkillMessage))
			{
				int heroOrder = (message as RequestPurchaseHeroSkillMessage).HeroOrder;
				// The request carries only the hero order; the skill to buy is always the next one
				// reported by the skills settings.
				int skillIndex = ScriptableSingleton<HeroesSkillsSettings>.Instance.GetNextSkillIndexToBuy(heroOrder);

				if (Purchase(heroOrder, skillIndex))
				{
					var successMsg = (message as RequestPurchaseHeroSkillMessage).GenerateSuccessResponseMessage();
					GlobalMessagesHub.Instance.Dispatch(successMsg);
				}
			}
		}

		/// <summary>
		/// Cost and UpgradesToBuy come from the same hero settings, so one payment covers the whole
		/// bulk step. If spending fails, it returns false with nothing changed, and the state is
		/// saved only after the levels are added.
		/// </summary>
		bool Upgrade(int heroOrder)
		{
			var heroSettings = HeroSettings.GetHero(heroOrder);
			int upgradesToBuy = heroSettings.UpgradesToBuy;
			BigInt totalCost = heroSettings.Cost;

			if (!GameCurrencyManager.SpendBigIntAmount(heroSettings.PriceCurrency, totalCost))
			{
				return false;
			}
			if (!DoUpgrade(upgradesToBuy, heroOrder))
			{
				return false;
			}

			GameStateManager.Save();
			return true;
		}

		bool Purchase(int heroOrder, int skillIndex)
		{
			var heroSettings = HeroSettings.GetHero(heroOrder);
			var skill = heroSettings.GetSkill(skillIndex);
			BigInt totalCost = skill.Cost;

			// Nothing is spent unless the skill can be bought, so the unlock below doesn't fail
			// after the currency has gone.
			if (!skill.CanBuy || !GameCurrencyManager.SpendBigIntAmount(skill.PriceCurrency, totalCost))
			{
				return false;
			}
			if (!GrantPurchase(heroOrder, skillIndex))
			{
				return false;
			}


			GameStateManager.Save();
			return true;
		}

		bool DoUpgrade(int upgradesToBuy, int heroOrder)
		{
			HeroLevelsManager.AddHeroLevels(heroOrder, upgradesToBuy);

			return true;
		}
		
		bool GrantPurchase(int heroOrder, int skillIndex)
		{
			var heroSettings = HeroSettings.GetHero(heroOrder);
			var skill = heroSettings.GetSkill(skillIndex);

			// The unlock is given the hero's current level; only on success does the skill refresh
			// its hero level data, and the save in Purchase follows.
			if (ScriptableSingleton<HeroesSkillsSettings>.Instance.UnlockNextSkill(heroOrder, heroSettings.CurrentLevel))
			{
				skill.UpdateSkillHeroLevel(heroOrder);
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Example: CurrentLevel 20 and UpgradesToBuy 5 give totalHeroLevel 25. If
		/// NextHeroDmgMultiplierLvl is 25 or lower, HeroNextDmgMultiplier becomes accumulated(25) /
		/// accumulated(20), for instance 8 / 4 = 2. The next and current threshold levels are then
		/// recomputed for level 25.
		/// </summary>
		void CheckDamageMultiplier(int heroOrder)
		{
			var heroSettings = HeroSettings.GetHero(heroOrder);
			int totalHeroLevel = heroSettings.CurrentLevel + heroSettings.UpgradesToBuy;

			if (heroSettings.NextHeroDmgMultiplierLvl <= totalHeroLevel)
			{
				var prevAccumulatedDmgMult =  ScriptableSingleton<HeroDmgConfigManager>.Instance.GetAccumulatedDmgMultiplierForLevel(heroSettings.CurrentLevel);
				var newAccumulatedDmgMult = ScriptableSingleton<HeroDmgConfigManager>.Instance.GetAccumulatedDmgMultiplierForLevel(totalHeroLevel);

				// A ratio of accumulated values gives the factor gained by this purchase alone,
				// relative to the level before it.
				heroSettings.HeroNextDmgMultiplier =
					newAccumulatedDmgMult / prevAccumulatedDmgMult;
				heroSettings.NextHeroDmgMultiplierLvl = ScriptableSingleton<HeroDmgConfigManager>.Instance.GetNextLevelDmgMultiplierForLevel(totalHeroLevel);
				heroSettings.CurrentHeroDmgMultiplierLvl = ScriptableSingleton<HeroDmgConfigManager>.Instance.GetCurrentLevelDmgMultiplierForLevel(totalHeroLevel);
				GlobalMessagesHub.Instance.Dispatch(new BlobHeroDamageMultiplierLevelReachedMessage(heroOrder));
			}
		}
	}
}
