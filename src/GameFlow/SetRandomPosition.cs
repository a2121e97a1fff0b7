/*
 * Moves a Transform to a position drawn uniformly per axis between min and max. The position is
 * then applied through SetPosition's static Execute, so space, relative, multiplier and mask
 * behave exactly as they do there. The min and max properties read their variables each time they
 * are used.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets the position of the specified target to a random @UnityAPI{Vector3} value.")]
    [Help("es", "Ajusta la posición del objetivo especificado a un valor @UnityAPI{Vector3} aleatorio.")]
    public class SetRandomPosition : TransformAction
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
        [SerializeField]
        private Vector3 _max = new Vector3(10f, 10f, 10f);

        public override void Execute()
        {
            // Checking the target here skips evaluating min and max when there is nothing to move.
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

            // Each axis is a separate UnityEngine.Random draw taken in x, y, z order, so a fixed
            // seed repeats the same positions.
            float x = Random.Range(min.x, max.x);
            float y = Random.Range(min.y, max.y);
            float z = Random.Range(min.z, max.z);

            SetPosition.Execute(t, space, new Vector3(x, y, z), relative, multiplier, mask);
        }
    }
}
