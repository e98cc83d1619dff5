/*
 * Bonus view model for a garden flower. The bonus name and value are read from the linked flower
 * model on each access. The colour is a fixed inspector value and ignores the index.
 */
using System;
using UnityEngine;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Settings;
using Product.UI;

namespace Product.Garden
{
    public class GardenFlowerBonusModel : BonusModelBase, IColorModel
    {
        [ImplementsAllInterfaces(typeof(IGardenFlowerModel))]
        [SerializeField] private UnityEngine.Object flowerModel;
        [SerializeField] private Color bonusColor;

        public override string Bonus { get { return (flowerModel as IGardenFlowerModel).BonusType; } }
        public override float BonusValue { get { return (flowerModel as IGardenFlowerModel).BonusValue; } }

        public Color GetColor(int index = 0)
        {
            return bonusColor;
        }
    }
}
