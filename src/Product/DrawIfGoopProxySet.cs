using UnityEngine;

using Zaltarex.UI;
using Zaltarex.Utils;

namespace Product
{
    /// <summary>
    /// Checks the given <see cref="GoopModelProxy"/> to see if it's set to a goop.
    /// </summary>
    public class DrawIfGoopProxySet : ShouldDrawBase
    {
        /// <summary>
        /// The proxy to check for a set goop.
        /// </summary>
        [SerializeField] GoopModelProxy proxy;
        /// <summary>
        /// True to draw, if the given proxy is set to a goop; false to draw, if the 
        /// given proxy is set to null.
        /// </summary>
        [SerializeField] bool drawIfSet = true;

        public override bool ShouldDraw(object message)
        {
            // Throws if proxy is unassigned; only the proxied goop may be null.
            bool proxySet = proxy.Goop != null;
            return proxySet == drawIfSet;
        }
    }
}
