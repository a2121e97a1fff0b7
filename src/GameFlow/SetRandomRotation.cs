/*
 * Draws three independent values between min and max, one per axis. They go as a Vector3 to
 * SetRotation's static Execute, together with space, relative, multiplier and mask from the
 * TransformAction base. The bounds read their variables on each access.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets the rotation of the specified target to a random @UnityAPI{Vector3} value.")]
    [AddComponentMenu("")]
    [Help("es", "Ajusta la rotación del objetivo especificado a un valor @UnityAPI{Vector3} aleatorio.")]
    public class SetRandomRotation : TransformAction
    {
        public Vector3 min
        {
            get
            {
                return _minVar.GetValue(_min);
            }
        }

        public Vector3 max
        {
            get
            {
                return _maxVar.GetValue(_max);
            }
        }

        [SerializeField]
        private Variable _minVar = null;
        [SerializeField]
        private Variable _maxVar = null;
        [SerializeField]
        private Vector3 _min = Vector3.zero;
        /// <summary>
        /// Each axis defaults to a range from 0 to 359.99.
        /// </summary>
        [SerializeField]
        private Vector3 _max = new Vector3(359.99f, 359.99f, 359.99f);

        public override void Execute()
        {
            // Returning early here avoids reading the bound variables when no target resolves.
            Transform t = target;

            if (t == null)
            {
                return;
            }

            Execute(t, space, min, max, relative, multiplier, mask);
        }

        public static void Execute(Transform t, Space space, Vector3 min, Vector3 max, bool relative,
            float multiplier, Vector3 mask)
        {
            if (t == null)
            {
                return;
            }

            // The draws use the shared UnityEngine.Random state in x, y, z order, so reseeding
            // first reproduces the same result.
            float x = Random.Range(min.x, max.x);
            float y = Random.Range(min.y, max.y);
            float z = Random.Range(min.z, max.z);

            SetRotation.Execute(t, space, new Vector3(x, y, z), relative, multiplier, mask);
        }
    }
}
