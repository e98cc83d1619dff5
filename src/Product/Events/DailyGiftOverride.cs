/*
 * Holds a serializable entry that replaces the daily gift at one day index with a reward asset.
 */
using System;
using UnityEngine;
using Zaltarex.Utils;

namespace Product.Events
{
    [Serializable]
    public class DailyGiftOverride
    {
        public int dayIndex;

        [ImplementsAllInterfaces(typeof(IRewardViewModel))]
        public ScriptableObject reward;
    }
}
