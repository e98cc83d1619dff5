/*
 * Declares a predicate asset, creatable from the asset menu, for MenuMovedInMessage, and the
 * message itself: a small carrier whose only content is the menu string passed to its constructor.
 */
namespace Zaltarex.UI.Messages
{
    using Zaltarex.Messages;
    using UnityEngine;

    [CreateAssetMenu(menuName = "Messages/Menu Moved In", fileName = "MenuMovedInMessage")]
    public class MenuMovedInMessageGenerator : MessagePredicateBase<MenuMovedInMessage>
    {
        public MenuMovedInMessageGenerator() : base() { }
    }

    public class MenuMovedInMessage
    {
        private string menu;
        public MenuMovedInMessage(string menu)
        {
            this.menu = menu;
        }
        public string Menu
        {
            get
            {
                return this.menu;
            }
        }
    }
}
