using System;

namespace Product.Server
{
    /// <summary>
    /// A special event as the server sends it.
    /// </summary>
    [Serializable]
    public class EventParams
    {
    }
}
