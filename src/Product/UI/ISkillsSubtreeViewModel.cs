/*
 * View model that exposes a skills subtree and the index of the selected skill.
 */
using Zaltarex;
using Zaltarex.UI;

namespace Product.UI
{
	public interface ISkillsSubtreeViewModel : ITextModel
	{
		int SelectedSkillIndex { get; }
		SkillsSubtreeModel SubtreeModel { get; }
	}
}
