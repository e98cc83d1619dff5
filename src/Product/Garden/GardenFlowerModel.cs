/*
 * Holds the setup of one garden flower species as an asset and links it to the saved per-flower
 * record in GardenFlowers, keyed by the flower's order. Static settings come from the inspector
 * and from Configure. State and bond live in that shared record, which is created the first time
 * FlowerState is set. The asset registers itself with the collection model on game awake. GetText
 * and GetAnimation give views one index per displayed field.
 */
using System.Collections.Generic;
using UnityEngine;
using Product.Settings;
using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.Audio;
using Zaltarex.Collections;
using static Zaltarex.GameState;
using Zaltarex.Locale;
using Zaltarex.UI;
using Zaltarex.Utils;
using Spine.Unity;

namespace Product.Garden
{
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Garden Flower Model", fileName = "GardenFlowerModel")]
    public class GardenFlowerModel : ZaltarexScriptableObject, IGardenFlowerModel
    {
        [SerializeField] private LocalizedTextModel flowerName;
        [SerializeField] private int order;
        [EnumBasedString(typeof(BonusType))]
        [SerializeField] private string firstTimeBonusType;
        [SerializeField] private float bonusValue;
        [Space][Header("Spine")]
        [SerializeField] private SkeletonDataAsset skeletonDataAsset;
        [SerializeField] [SpineSkin(dataField: "skeletonDataAsset")]private string skin;
        [SpineAnimation(dataField: "skeletonDataAsset")] [SerializeField] private string idleAnimation;        
        [SpineAnimation(dataField: "skeletonDataAsset")] [SerializeField] private string silhoutteAnimation;
        [Space] [Header("Debug")]
        [ReadOnly] [SerializeField] private RarityType rarity;

        /// <summary>
        /// These are filled by Configure at run time and are not serialized, so they stay zero
        /// until it runs.
        /// </summary>
        private int requiredGardenLevel;
        private int harvestDurationInHours;
        private int minPoints;
        private int maxPoints;

        public int RequiredGardenLevel { get { return requiredGardenLevel; } set { requiredGardenLevel = value; } }
        public int HarvestDurationInHours { get { return harvestDurationInHours; } set { harvestDurationInHours = value; } }
        public int Order { get { return order; } set { order = value; } }
        public int MinPoints { get { return minPoints; } set { minPoints = value; } }
        public int MaxPoints { get { return maxPoints; } set { maxPoints = value; } }
        /// <summary>
        /// Reads 0 when no saved record exists. The setter writes into an existing record and does
        /// not create one.
        /// </summary>
        public int Bond { get{ return (int)(Flower?.Bond).GetValueOrDefault(); } set { Flower.Bond = (uint)value; } }
        public float BonusValue { get { return this.bonusValue; } set { bonusValue = value; } }
        public string BonusType { get { return this.firstTimeBonusType; } set { firstTimeBonusType = value; } }
        /// <summary>
        /// True once the saved bond is positive, so a flower with no record counts as having no
        /// bond.
        /// </summary>
        public bool DidFindBond { get { return Bond > 0; } }
        public RarityType Rarity { get { return rarity; } set { rarity = value; } }
        public GardenFlowerState FlowerState
        {
            get
            {
                // A flower with no saved record reports Locked.
                return (Flower?.State).GetValueOrDefault(GardenFlowerState.Locked);
            }
            set
            {
                // The first state change creates the record with this flower's order and a zero
                // bond, which is how a flower first enters GardenFlowers.
                if (Flower == null)
                {
                    Flower = new GardenFlower
                    {
                        Order = ((uint) this.order),
                        State = value,
                        Bond = 0u
                    };
                }
                else
                {
                    Flower.State = value;
                }
            }
        }

        public GardenFlower Flower
        {
            get
            {
                // The record key is the inspector order cast to uint, so changing Order points
                // this model at a different record.
                uint key = (uint)order;
                return GardenFlowers.ContainsKey(key) ? GardenFlowers[key] : null ;
            }
            private set
            {
                // Logs the previous state and bond (Locked and 0 when no record existed) next to
                // the new ones before overwriting.
                Debug.Log("Setted flower " + order + 
                    " before: state-" + ((GardenFlowers.ContainsKey((uint)order)) ? GardenFlowers[(uint)order].State : GardenFlowerState.Locked) +
                    " bond- " + ((GardenFlowers.ContainsKey((uint)order)) ? GardenFlowers[(uint)order].Bond : 0u) +
                    " after: state-"+value.State +
                    " bond- "+value.Bond);
                GardenFlowers[(uint)order] = value;
            }
        }

        public override void OnGameAwake()
        {
            base.OnGameAwake();
            // Registering here lets the collection model find this asset by its order.
            GardenFlowersCollectionModel.RegisterFlower(this);
        }

        public string GetText(int index = 0)
        {
            // Only indices 4 and 5 read this bonus config.
            BonusConfig bonusConfig = BonusesSettings.Instance.GetBonusConfig(firstTimeBonusType);
            // Index map: 0 is the name, 1 and 2 are the point range, 3 is the raw bonus type, 4 is
            // the bonus label with the value appended, 5 is the second bonus text and 6 is the
            // rarity name. Any other index gives an empty string.
            switch (index)
            {
                case 0:
                    return flowerName.GetText(0);

                case 1:
                    return MinPoints.ToString();

                case 2:
                    return MaxPoints.ToString();

                case 3:
                    return firstTimeBonusType;

                case 4:
                    // The float is joined by string concatenation, so a label "Gold +" with a
                    // value of 5 gives "Gold +5".
                    return bonusConfig.GetText(0) + bonusValue;
                
                case 5:
                    return bonusConfig.GetText(1);

                case 6:
                    return rarity.ToString();

                default:
                    return string.Empty;
            }
        }

        public string GetSkin(int index = 0)
        {
            return skin;
        }

        public SkeletonDataAsset GetSkeletonData(int index = 0)
        {
            return skeletonDataAsset;
        }

        /// <summary>
        /// Index 0 is the idle animation and 1 the silhouette animation; any other index gives an
        /// empty string.
        /// </summary>
        public string GetAnimation(int index = 0)
        {
            switch (index)
            {
                case 0:
                    return idleAnimation;

                case 1:
                    return silhoutteAnimation;

                default:
                    return string.Empty;
            }
        }

        public int GetTimeInSeconds(int index = 0)
        {
            // Converts hours to seconds and ignores the index; 4 hours gives 4 * 60 * 60 = 14400.
            return harvestDurationInHours * 60 * 60;
        }

        public void Configure(Dictionary<string, object> flowerConfig, int minPoints, int maxPoints)
        {
            // Duration, rarity and garden level come from the config dictionary, while the point
            // range is passed in separately. The rarity integer is cast straight to the enum.
            HarvestDurationInHours = flowerConfig.GetIntFromJson("durationHours");
            Rarity = (RarityType)flowerConfig.GetIntFromJson("rarity");
            MaxPoints = maxPoints;
            MinPoints = minPoints;
            RequiredGardenLevel = flowerConfig.GetIntFromJson("gardenLevel");
        }

        public void ApplyFirstTimeBonus()
        {            
            // Hands the first-time bonus type and value to the bonus settings singleton to apply.
            ScriptableSingleton<BonusesSettings>.Instance.ApplyBonus(firstTimeBonusType, bonusValue);
        }
    }
}
