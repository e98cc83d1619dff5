/*
 * Looks up a display colour for a garden flower: it reads the rarity from the linked flower model
 * and indexes the collection model's rarity colour table. The index argument is ignored.
 */
using System;
using UnityEngine;
using Zaltarex.UI;
using Zaltarex.Utils;
using Product.Settings;

namespace Product.Garden
{
    public class FlowerRarityColorModel : MonoBehaviour, IColorModel
    {
        [ImplementsAllInterfaces(typeof(IGardenFlowerModel))]
        [SerializeField] private UnityEngine.Object flowerModel;
        [Inject(InjectionType.Assets, "")]
        [SerializeField] private GardenFlowersCollectionModel flowersCollectionModel;

        public Color GetColor(int index = 0)
        {
            RarityType rarity = (flowerModel as IGardenFlowerModel).Rarity;

            return flowersCollectionModel.FlowerRarityColors[rarity];
        }
    }
}
