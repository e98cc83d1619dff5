using System;
using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.Collections;
using Zaltarex.Messages;
using static Zaltarex.GameState;
using Product.Settings;

namespace Product.Garden
{
    /// <summary>
    /// The garden's flowers by order; each flower registers itself when the game awakes. The garden
    /// config's "flowers" entries, keyed by order, configure them, with the points of their garden
    /// level's entry under "levels". A claimed flower's first-time bonus holds from the start and
    /// again after a prestige.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Garden Flowers Collection Model", fileName = "GardenFlowersCollectionModel")]
    public class GardenFlowersCollectionModel : ScriptableSingleton<GardenFlowersCollectionModel>, IMessageHandler
    {
        [Serializable]
        public struct RarityColor
        {
            public RarityType rarity;
            public Color color;
        }

        [SerializeField] private RarityColor[] rarityColors;

        private readonly Dictionary<int, GardenFlowerModel> flowers = new Dictionary<int, GardenFlowerModel>();

        /// <summary>
        /// The colours by rarity (the engine serializes no dictionaries, so it is built here).
        /// </summary>
        public Dictionary<RarityType, Color> FlowerRarityColors
        {
            get
            {
                Dictionary<RarityType, Color> colors = new Dictionary<RarityType, Color>();
                foreach (RarityColor rarityColor in rarityColors)
                    colors[rarityColor.rarity] = rarityColor.color;
                return colors;
            }
        }

        public static GardenFlowerModel GetFlower(int order)
        {
            return Instance.flowers[order];
        }

        public static void RegisterFlower(GardenFlowerModel flower)
        {
            Instance.flowers[flower.Order] = flower;
        }

        /// <summary>
        /// The flowers of a garden level, by order.
        /// </summary>
        public static List<GardenFlowerModel> GetFlowers(int gardenLevel)
        {
            List<GardenFlowerModel> levelFlowers = new List<GardenFlowerModel>();
            foreach (GardenFlowerModel flower in Instance.flowers.Values)
                if (flower.RequiredGardenLevel == gardenLevel)
                    levelFlowers.Add(flower);
            levelFlowers.Sort((a, b) => a.Order.CompareTo(b.Order));
            return levelFlowers;
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            GlobalMessagesHub.Instance.Subscribe<GotGoopGardenConfigMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestApplyFirstTimeFlowerRewardMessage>(this);
            GlobalMessagesHub.Instance.Subscribe<RequestReapplyOnPrestigeMessage>(this);
        }

        /// <summary>
        /// Every flower has registered by now.
        /// </summary>
        public override void OnGameLateAwake()
        {
            base.OnGameLateAwake();
            ApplyClaimedFlowersBonuses();
        }

        public void OnMessage<T>(T message) where T : class
        {
            Type type = message.GetType();
            if (type == typeof(GotGoopGardenConfigMessage))
            {
                Dictionary<string, object> config = ((GotGoopGardenConfigMessage)(object)message).config;
                foreach (GardenFlowerModel flower in flowers.Values)
                {
                    Dictionary<string, object> flowerConfig = config.GetDictionaryAtPath("flowers", flower.Order.ToString());
                    Dictionary<string, object> levelConfig = config.GetDictionaryAtPath("levels", flowerConfig.GetIntFromJson("gardenLevel").ToString());
                    flower.Configure(flowerConfig, levelConfig.GetIntFromJson("minPoints"), levelConfig.GetIntFromJson("maxPoints"));
                }
            }
            else if (type == typeof(RequestApplyFirstTimeFlowerRewardMessage))
            {
                GetFlower(((RequestApplyFirstTimeFlowerRewardMessage)(object)message).FlowerOrder).ApplyFirstTimeBonus();
            }
            else if (type == typeof(RequestReapplyOnPrestigeMessage))
            {
                ApplyClaimedFlowersBonuses();
            }
        }

        private void ApplyClaimedFlowersBonuses()
        {
            foreach (GardenFlowerModel flower in flowers.Values)
                if (flower.FlowerState == GardenFlowerState.Claimed)
                    flower.ApplyFirstTimeBonus();
        }
    }
}
