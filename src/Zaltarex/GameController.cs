using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Product.Parameters;
using Zaltarex.Advertising;
using Zaltarex.Messages;
using Zaltarex.UI;
using Zaltarex.Utils;

namespace Zaltarex
{
    /// <summary>
    /// Starts the game, as the scene does: adds the UIManager, loads the saved state, makes the game's
    /// setup assets from the build's asset files (an empty one of each class that no file gives),
    /// registers them, and runs their hooks in order. It hosts the game's coroutines and the actions
    /// queued for the next frame.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        public static GameController Instance { get; private set; }

        /// <summary>False while the assets' awake hooks run; true from before the scene is loaded.</summary>
        public bool IsGameLoaded { get; set; }

        readonly List<ZaltarexScriptableObject> assets = new List<ZaltarexScriptableObject>();
        readonly List<Action> updateActions = new List<Action>();
        readonly HashSet<Type> registered = new HashSet<Type>();

        void Awake()
        {
            Instance = this;
            gameObject.AddComponent<UIManager>();
            ServiceLocator.Clear();
            GlobalMessagesHub.Instance.Clear();
            GameStateManager.Load();
            Ads.Init();
            // The assets from the build's files: each class is registered with its file named after it, else
            // (a setup asset) with its first file; a setup asset class that no file gives gets an empty one.
            ScriptableObject[] files = Resources.LoadAll<ScriptableObject>("");
            foreach (ScriptableObject file in files)
                if (file.name == file.GetType().Name)
                    Register(file);
            foreach (ScriptableObject file in files)
                if (file is ZaltarexScriptableObject asset)
                {
                    assets.Add(asset);
                    if (!registered.Contains(file.GetType()))
                        Register(file);
                }
            foreach (Type type in typeof(GameController).Assembly.GetTypes())
                if (type.IsSubclassOf(typeof(ZaltarexScriptableObject)) && !type.IsAbstract && !type.ContainsGenericParameters && !registered.Contains(type))
                {
                    ScriptableObject asset = ScriptableObject.CreateInstance(type);
                    assets.Add((ZaltarexScriptableObject)asset);
                    Register(asset);
                }
            foreach (ScriptableObject file in files)
                if (!(file is ZaltarexScriptableObject))
                    FillReferences(file, new List<Type>());
            foreach (ZaltarexScriptableObject asset in assets)
            {
                FillReferences(asset, new List<Type>());
                Inject(asset);
            }
        }

        /// <summary>
        /// Gives each empty asset reference of a setup asset its asset, as the asset files do in the editor:
        /// a parameter (a game value) is an asset of its own for each field; any other asset is the one of
        /// its type in the registry, filled the same way. [Inject] fields are left to Inject.
        /// </summary>
        static void FillReferences(ScriptableObject asset, List<Type> path)
        {
            path.Add(asset.GetType());
            for (Type type = asset.GetType(); type != typeof(ScriptableObject); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type fieldType = field.FieldType;
                    if ((!field.IsPublic && !field.IsDefined(typeof(SerializeField))) || field.IsDefined(typeof(InjectAttribute))
                        || !fieldType.IsSubclassOf(typeof(ScriptableObject)) || fieldType.IsAbstract || fieldType.ContainsGenericParameters
                        || path.Contains(fieldType) || (UnityEngine.Object)field.GetValue(asset) != null)
                        continue;
                    bool isParameter = Array.Exists(fieldType.GetInterfaces(), i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IParameter<>));
                    ScriptableObject reference = isParameter ? ScriptableObject.CreateInstance(fieldType) : (ScriptableObject)ServiceLocator.Get(fieldType);
                    FillReferences(reference, path);
                    field.SetValue(asset, reference);
                }
            path.Remove(asset.GetType());
        }

        void Register(ScriptableObject asset)
        {
            registered.Add(asset.GetType());
            ServiceLocator.Register(asset.GetType(), asset);
            for (Type type = asset.GetType(); type != typeof(ScriptableObject); type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ScriptableSingleton<>))
                    type.GetProperty("Instance").SetValue(null, asset);
        }

        /// <summary>Fills the [Inject] fields of an object with the registered assets of their types.</summary>
        static void Inject(object target)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (field.IsDefined(typeof(InjectAttribute)))
                        field.SetValue(target, ServiceLocator.Get(field.FieldType));
        }

        void Start()
        {
            ForEachAsset(asset => asset.OnGameAwake());
            ForEachAsset(asset => asset.OnGameLateAwake());
            IsGameLoaded = true;
            ForEachAsset(asset => asset.OnGameSceneLoaded());
        }

        void ForEachAsset(Action<ZaltarexScriptableObject> hook)
        {
            foreach (ZaltarexScriptableObject asset in assets)
                Run(() => hook(asset));
        }

        /// <summary>As with the engine's own messages, an action that fails is logged and stops no other.</summary>
        static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
        }

        /// <summary>Runs action once, on the next frame.</summary>
        public void ExecuteOnUpdate(Action action)
        {
            updateActions.Add(action);
        }

        void Update()
        {
            Action[] actions = updateActions.ToArray();
            updateActions.Clear();
            foreach (Action action in actions)
                Run(action);
        }

        void OnApplicationPause(bool pause)
        {
            ForEachAsset(asset => asset.OnApplicationPause(pause));
            if (pause)
                GameStateManager.Save();
        }

        void OnApplicationQuit()
        {
            GameStateManager.Save();
        }
    }
}
