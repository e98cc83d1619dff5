/*
 * Exposes the hero type of a serialized hero model as text, a sprite and a HeroType value; each
 * member asks the model for its hero type afresh, so a change on the model shows up on the next
 * call.
 */
using System;
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI.Animations;
using Product.Settings;
using Zaltarex.Parameters;


namespace Product.Gameplay
{
	public class BlobHeroTypeModelAdapter : MonoBehaviour, IBlobHeroTypeModel
	{
		/// <summary>
		/// The assigned object must implement IBlobHeroModel, or every member's cast gives null.
		/// </summary>
		[SerializeField, ImplementsAllInterfaces(typeof(IBlobHeroModel))] UnityEngine.Object heroModel;

		IBlobHeroTypeModel heroTypeModel;

		public string GetText(int index = 0)
		{
			heroTypeModel = (heroModel as IBlobHeroModel).GetHeroType();

			return heroTypeModel.GetText(index);
		}

		public Sprite GetSprite(int index = 0)
		{
			heroTypeModel = (heroModel as IBlobHeroModel).GetHeroType();

			return heroTypeModel.GetSprite(index);
		}

		public HeroType HeroType
		{
			get
			{
				heroTypeModel = (heroModel as IBlobHeroModel).GetHeroType();

				return heroTypeModel.HeroType;
			}
		}
	}
}
