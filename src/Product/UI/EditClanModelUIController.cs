/*
 * Lets UI controls edit a clan model: text fields write its name and description, and
 * increase/decrease buttons step through option arrays held by ClansSettingsModel, wrapping at
 * either end. Stage options are further limited to values no greater than
 * GameState.EffectiveMaxStage + 1. After each stage or auto-kick change, a ClanModelUpdatedMessage
 * carrying the model is dispatched through GlobalMessagesHub. Both option indices live only in
 * this component and start at 0; they are not read back from the model.
 */
using UnityEngine;
using UnityEngine.UI;
using Zaltarex;
using Zaltarex.Messages;
using Zaltarex.Utils;

namespace Product.UI
{
    public class EditClanModelUIController : MonoBehaviour
    {
        /// <summary>
        /// The attribute limits assignment to objects implementing IClanModel, but every setter
        /// casts to IModifiableClanModel, so the assigned object must implement that as well.
        /// </summary>
        [SerializeField]
        [ImplementsAllInterfaces(typeof(IClanModel))]
        private Object clanModel;

        [SerializeField]
        private InputField nameInput;

        [SerializeField]
        private InputField descriptionInput;

        /// <summary>
        /// Position in ClanMinMaxStageOptions; the model receives the option value, not this index.
        /// </summary>
        private int minMaxStageIndex = 0;

        private int autoKickDaysIndex = 0;


        public void UpdateName()
        {
            // If the serialized field is missing or no longer alive, the first InputField found
            // among the children is used, so the name field must come before the description field
            // in the hierarchy.
            if (nameInput == null || !Utilities.IsAlive(nameInput))
            {
                var inputFields = GetComponentsInChildren<InputField>();
                nameInput = inputFields[0];
            }
            (clanModel as IModifiableClanModel).Name = nameInput.text;
        }


        public void UpdateDescription()
        {
            if (descriptionInput == null || !Utilities.IsAlive(descriptionInput))
            {
                var inputFields = GetComponentsInChildren<InputField>();
                descriptionInput = inputFields[1];
            }
            (clanModel as IModifiableClanModel).Description = descriptionInput.text;
        }


        public void IncreaseMaxStageRequirement()
        {
            // Wraps to 0 when the next index runs past the array or its option exceeds
            // EffectiveMaxStage + 1. For example, with options {10, 20, 30}, EffectiveMaxStage 24
            // and index 1, options[2] is 30, which is over 25, so the index resets to 0.
            if ((minMaxStageIndex + 1 >= ClansSettingsModel.Instance.ClanMinMaxStageOptions.Length
                || ClansSettingsModel.Instance.ClanMinMaxStageOptions[minMaxStageIndex + 1]
                > GameState.EffectiveMaxStage + 1))
            {
                minMaxStageIndex = 0;
            }
            else
            {
                minMaxStageIndex += 1;
            }
            (clanModel as IModifiableClanModel).MaxStageRequirement = ClansSettingsModel.Instance.ClanMinMaxStageOptions[minMaxStageIndex];
            // Listeners receive the same model object that was just modified.
            GlobalMessagesHub.Instance.Dispatch(new ClanModelUpdatedMessage(clanModel as IClanModel));
        }


        public void DecreaseMaxStageRequirement()
        {
            if (minMaxStageIndex - 1 < 0)
            {
                // Wrapping below 0 scans down from the last option to the highest one within the
                // cap. With the same numbers, index 2 (30) is skipped and index 1 (20) is chosen.
                var index = ClansSettingsModel.Instance.ClanMinMaxStageOptions.Length - 1;
                while (ClansSettingsModel.Instance.ClanMinMaxStageOptions[index] > GameState.EffectiveMaxStage + 1)
                {
                    index -= 1;
                }
                minMaxStageIndex = index;
            }
            else
            {
                minMaxStageIndex -= 1;
            }
            (clanModel as IModifiableClanModel).MaxStageRequirement = ClansSettingsModel.Instance.ClanMinMaxStageOptions[minMaxStageIndex];
            GlobalMessagesHub.Instance.Dispatch(new ClanModelUpdatedMessage(clanModel as IClanModel));
        }

        /**************************************** AUTO KICK DAYS ****************************************/
        public void IncreaseAutoKickDays()
        {
            // Auto-kick days has no stage cap, so only the array length decides the wrap.
            if (autoKickDaysIndex + 1 >= ClansSettingsModel.Instance.ClanAutoKickDaysOptions.Length)
            {
                autoKickDaysIndex = 0;
            }
            else
            {
                autoKickDaysIndex += 1;
            }
            (clanModel as IModifiableClanModel).AutoKickDays =
                ClansSettingsModel.Instance.ClanAutoKickDaysOptions[autoKickDaysIndex];
            GlobalMessagesHub.Instance.Dispatch(new ClanModelUpdatedMessage(clanModel as IClanModel));
        }


        public void DecreaseAutoKickDays()
        {
            // Stepping below the first option selects the last one.
            if (autoKickDaysIndex - 1 < 0)
            {
                autoKickDaysIndex = ClansSettingsModel.Instance.ClanAutoKickDaysOptions.Length - 1;
            }
            else
            {
                autoKickDaysIndex -= 1;
            }
            (clanModel as IModifiableClanModel).AutoKickDays =
                ClansSettingsModel.Instance.ClanAutoKickDaysOptions[autoKickDaysIndex];
            GlobalMessagesHub.Instance.Dispatch(new ClanModelUpdatedMessage(clanModel as IClanModel));
        }
    }
}
