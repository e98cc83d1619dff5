/*
 * Declares an empty message asking to show the new max stage indicator, exposed as one shared
 * static instance, and a generator asset that adds nothing to its parameterless base.
 */
using UnityEngine;
using SmartLocalization;
using Zaltarex.Messages;
using Zaltarex.Utils;
using Zaltarex.UI;
using Zaltarex;
using UnityEngine.UI;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Show New Max Stage Indicator", fileName = "ShowNewMaxStageIndicatorMessage")]
	public class ShowNewMaxStageIndicatorMessageGenerator : MessageGeneratorPredicateNoParameters<ShowNewMaxStageIndicatorMessage>
	{
		
	}

	public class ShowNewMaxStageIndicatorMessage
	{
		public static readonly ShowNewMaxStageIndicatorMessage instance = new ShowNewMaxStageIndicatorMessage();
	}
}
