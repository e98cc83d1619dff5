namespace Zaltarex
{
    /// <summary>An asset of which the game has one, reachable as Instance once the GameController registered it.</summary>
    public abstract class ScriptableSingleton<T> : ZaltarexScriptableObject where T : ScriptableSingleton<T>
    {
        public static T Instance { get; set; }
    }
}
