/*
 * Names three formula kinds (exponential, rolling exponential and linear) and the contract for an
 * equipment capacity tier with its price and stage requirement.
 */
using UnityEngine;
using Zaltarex;
using Product;

namespace Product
{
    public enum FormulaType
    {
        Exponential,
        RollingExponential,
        Linear,
    }

    public interface IEquipmentCapacityTier : IModel
    {
        int Capacity { get; }
        int Price { get; }
        int StageRequirement { get; }
    }
}
