using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Zaltarex.Collections
{
    /// <summary>
    /// Lends copies of one prefab, kept as children of the pool. A returned (inactive) copy is lent
    /// again before a new one is made.
    /// </summary>
    public class GameObjectPool : MonoBehaviour
    {
        [SerializeField]
        GameObject prefab;

        /// <summary>Every copy the pool made, lent or not.</summary>
        public readonly List<GameObject> pool = new List<GameObject>();

        /// <summary>
        /// Activates a copy, then its IPoolable components in turn, each given the parameters the
        /// ones before it did not use; returns the copy's T.
        /// </summary>
        public T Borrow<T>(params object[] activateParams)
        {
            GameObject item = pool.Find(pooled => !pooled.activeSelf);
            if (item == null)
            {
                item = Instantiate(prefab, transform);
                pool.Add(item);
            }
            item.SetActive(true);
            int used = 0;
            foreach (IPoolable poolable in item.GetComponents<IPoolable>())
                used += poolable.Activate(activateParams.Skip(used).ToArray());
            return item.GetComponent<T>();
        }

        public void ReturnAll()
        {
            foreach (GameObject item in pool)
                foreach (IPoolable poolable in item.GetComponents<IPoolable>())
                    poolable.ReturnSelf();
        }
    }
}
