/*
 * Draws a Vector3 between min and max, with an independent value per axis. It is applied through
 * SetScale's static Execute with the relative flag, multiplier and mask from the TransformAction
 * base. Unlike the random position and rotation actions, no space is passed. The bounds read their
 * variables on each access.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets the scale of the specified target to a random @UnityAPI{Vector3} value.")]
    [Help("es", "Ajusta la escala del objetivo especificado a un valor @UnityAPI{Vector3} aleatorio.")]
    public class SetRandomScale : TransformAction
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
            // The early return skips evaluating min and max when no target resolves.
            Transform t = target;

            if (t == null)
            {
                return;
            }

            Execute(t, min, max, relative, multiplier, mask);
        }

        public static void Execute(Transform t, Vector3 min, Vector3 max, bool relative, float multiplier, 
            Vector3 mask)
        {
            if (t == null)
            {
                return;
            }

            // The draws come from the shared UnityEngine.Random state in x, y, z order, so a fixed
            // seed repeats them.
            float x = Random.Range(min.x, max.x);
            float y = Random.Range(min.y, max.y);
            float z = Random.Range(min.z, max.z);

            SetScale.Execute(t, new Vector3(x, y, z), relative, multiplier, mask);
        }
    }
}
