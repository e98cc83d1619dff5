/*
 * Holds a serializable per-chest entry that pairs a chest skin with a drop chance and a
 * guaranteed-first flag.
 */
using System;
using UnityEngine;

namespace Product.Events
{
    [Serializable]
    public class ChanceFromChest
    {
        public Settings.GachaSkin chestType = default;
        public float chance = default;
        [Tooltip("If true, will have a 100% chance to get an event item from this chest type if didn’t unlock an event item yet.")]
        public bool isGuaranteedFirst = default;
    }
}
