using UnityEngine;
using Zaltarex;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product.Settings
{
    /// <summary>
    /// The definition of an equipment item: its slot, the bonus it gives at a level, its texts and
    /// sprites, and the attachment that shows it on the master's skeleton.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Equipment Settings")]
    public class EquipmentSettings : ScriptableObject, ITextModel, ISpriteModel
    {
        [SerializeField]
        private GameState.EquipmentType type;
        [SerializeField, EnumBasedString(typeof(BonusType))]
        private string bonus;
        /// <summary>
        /// The bonus at level 0 and the amount each level adds.
        /// </summary>
        [SerializeField]
        private float bonusBase;
        [SerializeField]
        private float bonusIncrement;
        /// <summary>
        /// The type, the name and the description.
        /// </summary>
        [SerializeField]
        private LocalizedTextModel[] texts;
        [SerializeField]
        private Sprite icon;
        [SerializeField]
        private Sprite displaySprite;
        [SerializeField]
        private string attachment;

        public GameState.EquipmentType Type => type;

        public string Bonus => bonus;

        public string Attachment => attachment;

        public float CalculateBonusValue(int level)
        {
            return bonusBase + bonusIncrement * level;
        }

        /// <summary>
        /// Index 0 is the type, 1 the name, 2 the description; any other gives an empty string.
        /// </summary>
        public string GetText(int index = 0)
        {
            return index >= 0 && index < texts.Length ? texts[index].GetText() : string.Empty;
        }

        /// <summary>
        /// Index 0 is the icon, any other the display sprite.
        /// </summary>
        public Sprite GetSprite(int index = 0)
        {
            return index == 0 ? icon : displaySprite;
        }
    }
}
