using UnityEngine;

namespace Zaltarex
{
    /// <summary>A setup asset of the game, with the hooks the GameController calls as the game starts.</summary>
    public abstract class ZaltarexScriptableObject : ScriptableObject
    {
        public virtual void OnGameAwake() { }

        public virtual void OnGameLateAwake() { }

        public virtual void OnGameSceneLoaded() { }

        public virtual void OnApplicationPause(bool pause) { }
    }
}
