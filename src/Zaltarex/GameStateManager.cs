using System;
using System.IO;
using UnityEngine;
using Zaltarex.Utils;

namespace Zaltarex
{
    /// <summary>
    /// Owns GameState.Instance: loads it from the save file at start, or makes a new state, and saves it.
    /// </summary>
    public static class GameStateManager
    {
        const string SAVE_FILE_NAME = "gamestate.bin";

        static string SavePath
        {
            get { return Path.Combine(Application.persistentDataPath, SAVE_FILE_NAME); }
        }

        /// <summary>Loads the saved state into a fresh GameState, or makes a new one when there is no save.</summary>
        public static void Load()
        {
            if (!File.Exists(SavePath))
            {
                GameState.Instance = NewState();
                return;
            }
            GameState state;
            using (FileStream stream = File.OpenRead(SavePath))
                state = GameState.Deserialize(stream, new GameState());
            state.NewVersion = state.Version != Application.version;
            if (state.NewVersion)
            {
                state.OldVersion = state.Version;
                state.Version = Application.version;
            }
            GameState.Instance = state;
        }

        static GameState NewState()
        {
            GameState state = new GameState();
            state.Version = Application.version;
            state.NewVersion = true;
            state.Udid = Guid.NewGuid().ToString();
            state.InstallTime = RealUtcTime.RealTime;
            return state;
        }

        public static void Save()
        {
            using (FileStream stream = File.Create(SavePath))
                GameState.Serialize(stream, GameState.Instance);
        }

        /// <summary>Marks the state for upload to the server; the mark is saved with the state.</summary>
        public static void RequestSaveToServer()
        {
            GameState.Instance.SyncToCloud = true;
        }
    }
}
