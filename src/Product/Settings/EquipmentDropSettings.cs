/*
 * Answers whether a stage's boss drops equipment by looking the stage up in a configured list.
 */
using System;
using UnityEngine;
using Zaltarex;

namespace Product.Settings
{
    /// <summary>
    /// The stages whose boss drops equipment.
    /// </summary>
    [CreateAssetMenu(menuName = "Hopeless Heroes/Setup/Equipment Drop Settings")]
    public class EquipmentDropSettings : ScriptableSingleton<EquipmentDropSettings>
    {
        [SerializeField]
        private int[] dropStages;

        public bool IsEquipmentDropStage(int stage)
        {
            // A linear search, so the order of the listed stages and any duplicates do not matter.
            return Array.IndexOf(dropStages, stage) >= 0;
        }
    }
}
