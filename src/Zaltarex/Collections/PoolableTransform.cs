using UnityEngine;

namespace Zaltarex.Collections
{
    /// <summary>
    /// A pooled object placed where it is borrowed: Activate takes the position (a Vector2 or
    /// Vector3) as its first parameter, and ReturnSelf hides the object.
    /// </summary>
    public class PoolableTransform : MonoBehaviour, IPoolable
    {
        public virtual int Activate(params object[] activateParams)
        {
            transform.position = activateParams[0] is Vector2 position ? (Vector3)position : (Vector3)activateParams[0];
            return 1;
        }

        public void ReturnSelf()
        {
            gameObject.SetActive(false);
        }
    }
}
