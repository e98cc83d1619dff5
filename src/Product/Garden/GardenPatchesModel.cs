using System.Collections.Generic;
using UnityEngine;
using Zaltarex;
using Zaltarex.UI;

namespace Product.Garden
{
    /// <summary>
    /// The garden's patches, numbered from 1, and the texts of their harvest notifications. The
    /// unlocked patches are the saved ones; the prices come from the garden config.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Goop Garden/Garden Patches Model", fileName = "GardenPatchesModel")]
    public class GardenPatchesModel : ZaltarexScriptableObject
    {
        /// <summary>
        /// A harvest ending this many seconds or more ahead gets a notification of its own; shorter
        /// ones share one.
        /// </summary>
        [SerializeField] private int notificationsPatchTimeThreshold;
        [SerializeField] private LocalizedTextModel patchHarvestCompleteNotificationText;
        [SerializeField] private LocalizedTextModel patchesHarvestCompleteNotificationText;

        private readonly List<int> patchPrices = new List<int>();
        private readonly List<GardenPatchModel> patches = new List<GardenPatchModel>();

        public List<int> PatchPrices { get { return patchPrices; } }
        public int NotificationsPatchTimeThreshold { get { return notificationsPatchTimeThreshold; } }
        public ITextModel PatchHarvestCompleteNotificationText { get { return patchHarvestCompleteNotificationText; } }
        public ITextModel PatchesHarvestCompleteNotificationText { get { return patchesHarvestCompleteNotificationText; } }

        /// <summary>
        /// The unlocked patches, in order.
        /// </summary>
        public List<GardenPatchModel> Patches
        {
            get
            {
                List<GardenPatchModel> unlocked = new List<GardenPatchModel>();
                for (int patchNumber = 1; patchNumber <= GameState.Instance.GardenPatches.Count; patchNumber++)
                    unlocked.Add(GetPatch(patchNumber));
                return unlocked;
            }
        }

        /// <summary>
        /// The model of a patch, made when first asked for.
        /// </summary>
        public GardenPatchModel GetPatch(int patchNumber)
        {
            while (patches.Count < patchNumber)
                patches.Add(GardenPatchModel.Create(patches.Count + 1));
            return patches[patchNumber - 1];
        }
    }
}
