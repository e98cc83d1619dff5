using System;
using UnityEngine;

namespace Product.Gameplay
{
    /// <summary>
    /// The goops' pet in the fight. OnPetAttackProgressed tells that AttackProgress changed.
    /// </summary>
    public class Pet : MonoBehaviour
    {
        public static event Action OnPetAttackProgressed;

        /// <summary>
        /// How far the next attack is charged, from 0 to 1.
        /// </summary>
        public float AttackProgress { get; private set; }
    }
}
