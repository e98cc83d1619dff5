/*
 * A parameterless generator for the tutorial-start message, creatable from the asset menu; the
 * message carries no data and exposes a single shared static instance.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Skill Tree Tutorial Start", fileName = "SkillTreeTutorialStartMessage")]
    public class SkillTreeTutorialStartMessageGenerator : MessageGeneratorPredicateNoParameters<SkillTreeTutorialStartMessage>
    {
    }

	public class SkillTreeTutorialStartMessage
	{
		public static readonly SkillTreeTutorialStartMessage instance = new SkillTreeTutorialStartMessage();
	}
}
