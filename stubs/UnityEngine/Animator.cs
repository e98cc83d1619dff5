// Stand-in for the Unity engine (UnityEngine): Animator (parameters only), StateMachineBehaviour, AnimatorStateInfo.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

        // A stable hash (FNV-1a) of the parameter name.
        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name)
            {
                hash ^= c;
                hash *= 16777619;
            }
            return (int)hash;
        }

        public void SetBool(int id, bool value) => bools[id] = value;
        /// <summary>
        /// An unset parameter gives false silently here; Unity also logs a warning.
        /// </summary>
        public bool GetBool(int id) => bools.TryGetValue(id, out bool value) && value;
        public bool GetBool(string name) => GetBool(StringToHash(name));
    }

    public struct AnimatorStateInfo { }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
