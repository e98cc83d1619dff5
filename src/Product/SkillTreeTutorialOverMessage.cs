/*
 * An asset-creatable generator with no parameters for the tutorial-over message; the message holds
 * no data, and one shared static instance is provided for reuse.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Skill Tree Tutorial Over", fileName = "SkillTreeTutorialOverMessage")]
    public class SkillTreeTutorialOverMessageGenerator : MessageGeneratorPredicateNoParameters<SkillTreeTutorialOverMessage>
    {
    }

	public class SkillTreeTutorialOverMessage
	{
		public static readonly SkillTreeTutorialOverMessage instance = new SkillTreeTutorialOverMessage();
	}
}
