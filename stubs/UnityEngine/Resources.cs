// Stand-in for the Unity engine (UnityEngine): Resources, serving the assets a host or test registers.
// The engine's asset files are not here: Register (the stand-in's own) puts an asset, e.g. a prefab, under its path;
// any other path loads the asset file of that name (AssetFiles), else, for an audio clip, a blank placeholder.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        // A registered GameObject becomes a prefab: it leaves the scene, gets no messages and is not
        // found; Instantiate makes live copies. Register it before adding its components.
        public static void Register(string path, Object asset)
        {
            registered[path] = asset;
            if (asset is GameObject go && !go.isAsset) EngineLoop.MakeAsset(go);
        }

        public static Object Load(string path)
        {
            return registered.TryGetValue(path, out Object asset) ? asset : AssetFiles.Load(path);
        }

        // Every asset file of type T, by name.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            return AssetFiles.Names().Select(Load).OfType<T>().ToArray();
        }

        // A component type loads that component of a registered prefab; an audio clip that nothing
        // gives is a blank placeholder (missing art).
        public static T Load<T>(string path) where T : Object
        {
            Object asset = Load(path);
            if (asset == null && typeof(T) == typeof(AudioClip)) asset = AssetFiles.Blank(typeof(T), path);
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(typeof(T))) return go.GetComponent<T>();
            return asset as T;
        }
    }
}
