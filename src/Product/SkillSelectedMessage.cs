/*
 * A component generator creates a fresh SkillSelectedMessage on each New call, carrying the view
 * model assigned in the inspector; the message exposes that view model read-only.
 */
using UnityEngine;
using Zaltarex.Messages;
using Product.UI;

namespace Product
{
    public class SkillSelectedMessageGenerator : MessageGeneratorPredicateComponent<SkillSelectedMessage>
    {
		[SerializeField]
		private SubtreeSkillViewModel skillViewModel;

		public override object New() => new SkillSelectedMessage(skillViewModel);
	}

	public class SkillSelectedMessage
	{
		private SubtreeSkillViewModel skillViewModel;

		public SkillSelectedMessage(SubtreeSkillViewModel skillViewModel)
		{
			this.skillViewModel = skillViewModel;
		}

		public SubtreeSkillViewModel SkillViewModel => skillViewModel;
	}
}
