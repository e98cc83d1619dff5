/*
 * Declares the skill tree's request and update messages. Most carry no data, share one static
 * instance and have a generator type added through CreateAssetMenu; RequestUpgradeSkillMessage
 * instead carries the skill to upgrade, and its generator builds a new message from a serialized
 * object reference each time New is called.
 */
using Zaltarex;
using Zaltarex.Messages;
using UnityEngine;

namespace Product
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Request Reset Skills", fileName = nameof(RequestResetSkillsMessage))]
    public class RequestResetSkillsMessageGenerator : MessageGeneratorPredicateNoParameters<RequestResetSkillsMessage> { }
    public class RequestResetSkillsMessage
    {
        public static readonly RequestResetSkillsMessage instance = new RequestResetSkillsMessage();
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Request Skill Point From Tutorial", fileName = nameof(RequestSkillPointFromTutorialMessage))]
    public class RequestSkillPointFromTutorialMessageGenerator : MessageGeneratorPredicateNoParameters<RequestSkillPointFromTutorialMessage> { }
    public class RequestSkillPointFromTutorialMessage
    {
        public static readonly RequestSkillPointFromTutorialMessage instance = new RequestSkillPointFromTutorialMessage();
    }
    
    public class RequestUpgradeSkillMessageGenerator : MessageGeneratorPredicateComponent<RequestUpgradeSkillMessage>
        {
        /// <summary>
        /// Typed as a Unity Object so the inspector can hold an asset or component; the attribute
        /// names ISubtreeSkillModel as the interface it is meant to implement.
        /// </summary>
        [Zaltarex.Utils.ImplementsAllInterfaces(typeof(ISubtreeSkillModel))]
        [SerializeField] private Object skillModel;

        public override object New()
        {
            // Each call builds a fresh message; if the assigned object does not implement
            // ISubtreeSkillModel, the as cast passes null.
            return new RequestUpgradeSkillMessage(this.skillModel as ISubtreeSkillModel);
        }
    }
    /// <summary>
    /// SkillTreeController handles this message by upgrading SkillModel; the skill is set once in
    /// the constructor and only read afterwards.
    /// </summary>
    public class RequestUpgradeSkillMessage
    {
        private ISubtreeSkillModel skillModel;
        
        public RequestUpgradeSkillMessage(ISubtreeSkillModel skill)
        {
            this.skillModel = skill;
        }

        public ISubtreeSkillModel SkillModel
        {
            get
            {
                return this.skillModel;
            }
        }
    }

    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Selected Skill Updated", fileName = nameof(SelectedSkillUpdatedMessage))]
    public class SelectedSkillUpdatedMessageGenerator : MessageGeneratorPredicateNoParameters<SelectedSkillUpdatedMessage> { }
    /// <summary>
    /// Like the other data-free messages here, it is dispatched through its single shared instance.
    /// </summary>
    public class SelectedSkillUpdatedMessage
    {
        public static readonly SelectedSkillUpdatedMessage instance = new SelectedSkillUpdatedMessage();
    }
    
    [CreateAssetMenu(menuName = "Hopeless Heroes/Messages/" + "Selected Subtree Updated", fileName = nameof(SelectedSubtreeUpdatedMessage))]
    public class SelectedSubtreeUpdatedMessageGenerator : MessageGeneratorPredicateNoParameters<SelectedSubtreeUpdatedMessage> { }
    public class SelectedSubtreeUpdatedMessage
    {
        public static readonly SelectedSubtreeUpdatedMessage instance = new SelectedSubtreeUpdatedMessage();
    }
}
