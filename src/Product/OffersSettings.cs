/*
 * Contracts for a player account summary and a country flag sprite, plus a handler that receives
 * the index of an offer slot that was replaced.
 */
using UnityEngine;
using Zaltarex;
using Product;
using Zaltarex.UI;

namespace Product
{
    public interface IPlayerAccountModel
    {
        string Username { get; }
        int MaxStage { get; }
        int Gems { get; }
        int PrestigePoints { get; }
        int ArtifactsCount { get; }
        int EquipmentCount { get; }
        string CountryCode { get; }
    }

    public interface IFlagModel : ISpriteModel, IModel
    {
    	string GetCountryCode();
    }

    public delegate void OnOfferReplacedHandler(int slotIndex);
}
