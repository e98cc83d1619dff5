/*
 * Builds hero-skill-unlocked messages from values that are set on a generator asset in the Unity
 * inspector.
 */
using UnityEngine;
using Zaltarex.Messages;

namespace Product {
	[CreateAssetMenu(menuName = "Hopeless Heroes/Messages/Hero Skill Unlocked", fileName = "HeroSkillUnlockedMessage")]
	public class HeroSkillUnlockedMessageGenerator : MessageGeneratorPredicateBase<HeroSkillUnlockedMessage> {
		/// <summary>
		/// Set in the inspector for each asset and copied into every message that New returns.
		/// </summary>
		[SerializeField] private int heroOrder;
		[SerializeField] private string skillNameId;

		/// <summary>
		/// Returns a new message on each call, so receivers never hold a reference back to the
		/// asset.
		/// </summary>
		public override object New() {
			return new HeroSkillUnlockedMessage(heroOrder, skillNameId);
		}
	}

	public class HeroSkillUnlockedMessage {
		public int heroOrder;
		public string skillNameId;
		public HeroSkillUnlockedMessage(int heroOrder, string skillNameId) {
			this.heroOrder = heroOrder;
			this.skillNameId = skillNameId;
		}
	}
}
