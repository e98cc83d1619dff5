/*
 * A concrete skill adapter whose skill index is set per instance in the inspector; the base class
 * uses it to choose which of the hero's skills to expose.
 */
using UnityEngine;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Product.Settings;
using Product.UI;
using Zaltarex.Analytics;
using Product.Analytics;
using Product.WebService;

namespace Product.Gameplay
{
	public class BlobHeroSkillModelAdapter : BlobHeroSkillModelAdapterBase
	{
		[SerializeField] int skillIndex;

		public override int SkillIndex => skillIndex;

		
	}
}
