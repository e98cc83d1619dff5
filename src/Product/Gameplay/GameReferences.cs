using UnityEngine;

namespace Product.Gameplay
{
    /// <summary>
    /// The scene's shared objects, reachable from anywhere once it has woken.
    /// </summary>
    public class GameReferences : MonoBehaviour
    {
        public static GameReferences Instance { get; private set; }

        public Pet pet;

        protected void Awake()
        {
            Instance = this;
        }
    }
}
