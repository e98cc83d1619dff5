using Zaltarex.Server;

namespace Product.Server
{
    /// <summary>
    /// Callback that takes a ParamsBase result; most iServerAPI operations use it.
    /// </summary>
    public delegate void GeneralCallback(ParamsBase paramsBase);
}
