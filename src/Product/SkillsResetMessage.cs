/*
 * Pairs a parameterless, asset-creatable generator with a data-free reset message that offers one
 * shared static instance.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Skills Reset", fileName = "SkillsResetMessage")]
    public class SkillsResetMessageGenerator : MessageGeneratorPredicateNoParameters<SkillsResetMessage>
    {
    }

	public class SkillsResetMessage
	{
		public static readonly SkillsResetMessage instance = new SkillsResetMessage();
	}
}
