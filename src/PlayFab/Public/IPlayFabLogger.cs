/*
 * Contract for a logger reached by IP address, port and URL, with enable, disable and destroy
 * hooks.
 */
using PlayFab.Json;
using PlayFab.SharedModels;

namespace PlayFab.Public
{
    public interface IPlayFabLogger
    {
        System.Net.IPAddress ip { get; set; }
        int port { get; set; }
        string url { get; set; }

        void OnEnable();
        void OnDisable();
        void OnDestroy();
    }
}
