/*
 * Forwards each IGoopModel member to whatever goop the abstract Goop property returns, so a
 * subclass decides which goop the proxy stands for and can change it without callers swapping
 * their reference. Nothing is cached; every read goes to the current Goop.
 */
using UnityEngine;

using Zaltarex;
using Zaltarex.Animation;
using Zaltarex.UI;

using Product.UI;

namespace Product
{
    /// <summary>
    /// Proxy class for an <see cref="IGoopModel"/>. Forwards all calls to the proxied goop.
    /// </summary>
    public abstract class GoopModelProxy : MonoBehaviour, IGoopModel
    {
        /// <summary>
        /// The proxied goop.
        /// </summary>
        public abstract IGoopModel Goop { get; }

        /// <summary>
        /// With Goop null, these members throw a NullReferenceException, which is why
        /// DrawIfGoopProxySet checks Goop before relying on the proxy.
        /// </summary>
        public int Order => Goop.Order;
        public int Level => Goop.Level;
        public string Bonus => Goop.Bonus;
        public float BonusValue => Goop.BonusValue;

        public string GetSkin(int index = 0)
            => Goop.GetSkin(index);
        public Sprite GetSprite(int index = 0)
            => Goop.GetSprite(index);
        /// <summary>
        /// Virtual, unlike the other members, so a subclass can replace only the text while
        /// everything else still forwards.
        /// </summary>
        public virtual string GetText(int index = 0)
            => Goop.GetText(index);

        public float CalculateActiveBonusValue()
            => Goop.CalculateActiveBonusValue();
        public float CalculateActiveBonusValue(int level)
            => Goop.CalculateActiveBonusValue(level);
        public float CalculateDamagePercent()
            => Goop.CalculateDamagePercent();
        public float CalculateActiveDamagePercent(int level)
            => Goop.CalculateActiveDamagePercent(level);
    }
}
