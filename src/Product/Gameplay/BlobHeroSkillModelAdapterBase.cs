/*
 * An abstract MonoBehaviour that exposes one skill of a hero model through the skill, bonus,
 * purchase, text and sprite interfaces, forwarding every member to the skill picked by SkillIndex.
 * The hero model comes from a serialized object and is cached on first access. The skill is
 * fetched again on each access and refreshed with the hero's order before it is returned.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI.Animations;
using Zaltarex.Parameters;
using Zaltarex.UI;
using Product.Meta;
using Product.Parameters;

namespace Product.Gameplay
{
	public abstract class BlobHeroSkillModelAdapterBase : MonoBehaviour, IBlobHeroSkillModel, IModel, IBonusModel, IPurchasableModel, ITextModel, ISpriteModel
	{
		/// <summary>
		/// The assigned object must implement IBlobHeroModel; otherwise the cast in HeroModel
		/// yields null.
		/// </summary>
		[SerializeField, ImplementsAllInterfaces(typeof(IBlobHeroModel))] UnityEngine.Object _heroModel;

		IBlobHeroModel heroModel;
		IBlobHeroSkillModel skillModel;

		public abstract int SkillIndex { get; }

		public IBlobHeroModel HeroModel
		{
			get
			{
				if (heroModel == null)
				{
					// The cache is filled only when the cast succeeds; if it fails, the cast is
					// retried on every access.
					heroModel = _heroModel as IBlobHeroModel;
				}
				return heroModel;
			}
		}

		public IBlobHeroSkillModel SkillModel
		{
			get
			{
				// Each read fetches and refreshes the skill anew, so the skillModel field just
				// holds the last result.
				skillModel = HeroModel.GetSkill(SkillIndex);
				skillModel.UpdateSkillHeroLevel(HeroModel.Order);
				return skillModel;
			}
		}
		public string NameId => SkillModel.NameId;
		public string Bonus => SkillModel.Bonus;
		public float BonusValue => SkillModel.BonusValue;
		public BigInt Cost => SkillModel.Cost;
		public Currency PriceCurrency => SkillModel.PriceCurrency;
		public bool CanBuy => SkillModel.CanBuy;
		public float SkillCostMultiplier => SkillModel.SkillCostMultiplier;
		public HeroUpgradeCostFormula UpgradeCostFormula => SkillModel.UpgradeCostFormula;

		public void UpdateSkillHeroLevel(int heroOrder)
		{
			SkillModel.UpdateSkillHeroLevel(heroOrder);
		}

		public string GetText(int index = 0)
		{
			return SkillModel.GetText(index);
		}

		public Sprite GetSprite(int index = 0)
		{
			return SkillModel.GetSprite(index);
		}

		
	}
}
