/*
 * Defines paired contracts for purchasable, valued, named and iconed things. IPurchasable,
 * IHasValue, INamed and IHasIcon raise change events, while IValueModel and INamedModel expose the
 * same data without events. IHasLevelModel adds a settable current level.
 */
using UnityEngine;
using Zaltarex;
using Product;
using Zaltarex.UI;

namespace Product
{
    /// <summary>
    /// Same members as IPurchasableModel plus events for cost and buyability changes; it does not
    /// extend that interface, so an object must declare both to serve as both.
    /// </summary>
    public interface IPurchasable
    {
        event System.Action OnCostUpdated;
        event System.Action OnCanBuyUpdated;
        BigInt Cost { get; }
        Currency PriceCurrency { get; }
        bool CanBuy { get; }
    }

    /// <summary>
    /// Values come in BigInt and float forms, each with a current value and an amount to add, plus
    /// a value type string.
    /// </summary>
    public interface IValueModel
    {
        BigInt CurrentValue { get; }
        BigInt ValueToAdd { get; }
        float CurrentFloatValue { get; }
        float FloatValueToAdd { get; }
        string ValueType { get; }
    }

    public interface IHasValue
    {
        event System.Action OnCurrentValueUpdated;
        event System.Action OnValueToAddUpdated;
        BigInt CurrentValue { get; }
        BigInt ValueToAdd { get; }
        float CurrentFloatValue { get; }
        float FloatValueToAdd { get; }
        string ValueType { get; }
    }

    public interface IHasLevelModel : IModel
    {
        int CurrentLevel { get; set; }
    }

    public interface INamed
    {
        event System.Action OnNameUpdated;
        string NameId { get; }
        string DefaultName { get; }
    }

    public interface INamedModel
    {
        string NameId { get; }
        string DefaultName { get; }
    }

    public interface IHasIcon
    {
        event System.Action OnIconUpdated;
        Sprite Icon { get; }
        Color IconColor { get; }
    }
}
