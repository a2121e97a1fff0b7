/*
 * A pool of reusable objects: the component sets how many objects it can hold at most.
 * GetPoolCapacity reads that capacity.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Pool")]
    public class Pool : MonoBehaviour
    {
        [SerializeField]
        private int _capacity = 10;

        /// <summary>
        /// The maximum number of objects in the pool.
        /// </summary>
        public int capacity
        {
            get { return _capacity; }
        }
    }
}
