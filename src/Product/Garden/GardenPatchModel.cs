using UnityEngine;
using Zaltarex;
using Zaltarex.Utils;

namespace Product.Garden
{
    /// <summary>
    /// One unlocked patch: patch n is saved at GameState.GardenPatches[n - 1], and the setters write
    /// through to it. A goop order of 0 is no goop; the timeout is the UTC second the harvest ends.
    /// </summary>
    public class GardenPatchModel : ScriptableObject, IGardenPatchModel
    {
        [SerializeField] private int patchNumber;

        public static GardenPatchModel Create(int patchNumber)
        {
            GardenPatchModel patch = CreateInstance<GardenPatchModel>();
            patch.patchNumber = patchNumber;
            return patch;
        }

        private GameState.GardenPatch Data
        {
            get { return GameState.Instance.GardenPatches[patchNumber - 1]; }
        }

        public int PatchNumber { get { return patchNumber; } }
        public int FlowerOrder { get { return (int)Data.Flower; } set { Data.Flower = (uint)value; } }
        public int AssignedGoopOrder { get { return (int)Data.Goop; } set { Data.Goop = (uint)value; } }
        public int Timeout { get { return (int)Data.Timeout; } set { Data.Timeout = (uint)value; } }

        /// <summary>
        /// The points of the last claim; not saved.
        /// </summary>
        public int Reward { get; set; }

        public PatchState State
        {
            get
            {
                if (AssignedGoopOrder == 0)
                    return PatchState.ReadyToHarvest;
                return Timeout > TimeUtils.NowUnixTimestamp() ? PatchState.Harvesting : PatchState.DoneHarvesting;
            }
        }

        /// <summary>
        /// Seconds until the harvest ends; 0 once it has.
        /// </summary>
        public int GetTimeInSeconds(int index = 0)
        {
            return (int)System.Math.Max(0, Timeout - TimeUtils.NowUnixTimestamp());
        }

        public double GetTimestamp(int index = 0)
        {
            return Timeout;
        }
    }
}
