using System.Collections.Generic;

namespace Zaltarex.Config
{
    /// <summary>
    /// Set up from a string-keyed dictionary, with separate Init and Reconfigure entry points.
    /// </summary>
    public interface IConfigurable
    {
        void Init(Dictionary<string, object> config);
        void Reconfigure(Dictionary<string, object> config);
    }
}
