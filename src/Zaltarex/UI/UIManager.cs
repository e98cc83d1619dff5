using System.Collections.Generic;
using UnityEngine;
using Zaltarex.Locale;
using Zaltarex.Messages;
using Zaltarex.UI.Messages;

namespace Zaltarex.UI
{
    /// <summary>
    /// Opens and closes the menus and popups, named by their Menu names, and tells the game with
    /// RootUIShownMessage, PopupShownMessage and RootUIHiddenMessage. One menu is current at a time;
    /// popups open over it. It also turns the player's input on and off and hosts UI coroutines.
    /// The menus' own objects are not here: the state is the names.
    /// </summary>
    public class UIManager : MonoBehaviour
    {
        public static UIManager instance;

        /// <summary>The popups shown, the newest last.</summary>
        readonly List<string> popups = new List<string>();
        readonly Dictionary<string, Dictionary<string, string>> popupParameters = new Dictionary<string, Dictionary<string, string>>();

        public string CurrentMenu { get; private set; }

        public bool IsInputEnabled { get; private set; } = true;

        protected void Awake()
        {
            instance = this;
        }

        /// <summary>
        /// Instantiates the prefab folder/prefabName of the resources under parent, named exactly
        /// prefabName.
        /// </summary>
        public static GameObject GetPrefabUnderParent(string folder, string prefabName, Transform parent, bool worldPositionStays)
        {
            GameObject prefabInstance = Instantiate(Resources.Load<GameObject>(folder + "/" + prefabName), parent, worldPositionStays);
            prefabInstance.name = prefabName;
            return prefabInstance;
        }

        public void ShowPopup(string popup, Dictionary<string, string> parameters = null)
        {
            if (!popups.Contains(popup))
                popups.Add(popup);
            popupParameters[popup] = parameters;
            GlobalMessagesHub.Instance.Dispatch(new RootUIShownMessage(popup));
            GlobalMessagesHub.Instance.Dispatch(new PopupShownMessage(popup));
        }

        /// <summary>
        /// What the popup's close button does. The popup is gone before RootUIHiddenMessage goes
        /// out, so a handler may show it again.
        /// </summary>
        public void HidePopup(string popup)
        {
            if (!popups.Remove(popup))
                return;
            popupParameters.Remove(popup);
            GlobalMessagesHub.Instance.Dispatch(new RootUIHiddenMessage(popup));
        }

        /// <summary>Hides the popups, the newest first.</summary>
        public void HideAllPopups()
        {
            string[] shown = popups.ToArray();
            for (int i = shown.Length - 1; i >= 0; i--)
                HidePopup(shown[i]);
        }

        public bool IsPopupShown(string popup)
        {
            return popups.Contains(popup);
        }

        /// <summary>The parameters a shown popup was opened with (null when none).</summary>
        public Dictionary<string, string> GetPopupParameters(string popup)
        {
            Dictionary<string, string> parameters;
            popupParameters.TryGetValue(popup, out parameters);
            return parameters;
        }

        /// <summary>Shows text in the information popup.</summary>
        public void ShowInfo(string text)
        {
            ShowPopup(Menu.InformationPopup.ToString(), new Dictionary<string, string> { { "text", text } });
        }

        /// <summary>Shows the translation of id, or text when there is none, in the information popup.</summary>
        public void ShowInfoLocalized(string text, string id)
        {
            ShowInfo(LocalizationManager.Instance.TranslateToSelectedLanguage(id) ?? text);
        }

        /// <summary>
        /// Makes menu the current menu: the current one is hidden, then menu is shown; nothing
        /// changes when it is current already. Without the menus' objects, data and animated have
        /// nothing to act on.
        /// </summary>
        public void ToggleMenu(string menu, object data, bool animated)
        {
            if (CurrentMenu == menu)
                return;
            string hidden = CurrentMenu;
            CurrentMenu = menu;
            if (hidden != null)
                GlobalMessagesHub.Instance.Dispatch(new RootUIHiddenMessage(hidden));
            GlobalMessagesHub.Instance.Dispatch(new RootUIShownMessage(menu));
        }

        /// <summary>Headless there is no loading indicator to show.</summary>
        public void DisableInput(bool showLoading = true)
        {
            IsInputEnabled = false;
        }

        public void EnableInput(bool hideLoading = true)
        {
            IsInputEnabled = true;
        }
    }
}
