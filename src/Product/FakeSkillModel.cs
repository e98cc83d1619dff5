/*
 * Defines a skill-tree asset with three serialized formulas and display settings for two of them,
 * while its description is null and applying or removing it changes no bonus. Its fields can be
 * set in the editor but are not read by any of its methods.
 */
using Zaltarex;
using Zaltarex.Math;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.UI;
using Product.Settings;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Skill Tree/Fake Skill Model", fileName = "FakeSkillModel")]
    public class FakeSkillModel : SkillModel
    {
		/// <summary>
		/// fakeBonus1 and fakeBonus2 are linear; fakeBonus3 is rolling exponential and has no
		/// matching display fields.
		/// </summary>
		[SerializeField]
		private LinearDiscreteFormula fakeBonus1;
		[SerializeField]
		private LinearDiscreteFormula fakeBonus2;
		[SerializeField]
		private RollingExponentialDiscreteFormula fakeBonus3;

		[SerializeField]
		private DisplayValueType bonus1ValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject bonus1Prefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject bonus1Suffix;

		[SerializeField]
		private DisplayValueType bonus2ValueType;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject bonus2Prefix;

		[ImplementsAllInterfaces(typeof(ITextModel))]
		[SerializeField]
		private ScriptableObject bonus2Suffix;

        public override string GetBonusDescription(int level)
        {
            return null;
        }

        public override void ApplySkill()
        {
        }

        public override void RemoveSkill()
        {
        }
    }
}
