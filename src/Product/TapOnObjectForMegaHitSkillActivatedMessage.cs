/*
 * Declares a parameterless generator asset for the mega hit skill activation message, which holds
 * no data and provides one shared static instance for reuse.
 */
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Tap On Object For Mega Hit Skill Activated", fileName = "TapOnObjectForMegaHitSkillActivatedMessage")]
    public class TapOnObjectForMegaHitSkillActivatedMessageGenerator : MessageGeneratorPredicateNoParameters<TapOnObjectForMegaHitSkillActivatedMessage>
    {
    }

	public class TapOnObjectForMegaHitSkillActivatedMessage
	{
		public static readonly TapOnObjectForMegaHitSkillActivatedMessage instance = new TapOnObjectForMegaHitSkillActivatedMessage();
	}
}
