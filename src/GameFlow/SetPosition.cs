/*
 * Moves a Transform to a given position and is available both as an action and as a static helper
 * that the random-position action reuses. The instance Execute takes target, space, relative,
 * multiplier and mask from the TransformAction base and the position from _positionVar. It then
 * hands them all to the static overload.
 */
using UnityEngine;

namespace GameFlow
{
    [Help("en", "Sets the 3D world position of the specified object.")]
    [AddComponentMenu("")]
    [Help("es", "Modifica la posición 3D del objeto especificado.")]
    public class SetPosition : TransformAction
    {
        [SerializeField]
        private Vector3 _position = Vector3.zero;
        [SerializeField]
        private Variable _positionVar = null;

        public Vector3 position
        {
            get
            {
                return _positionVar.GetValue(_position);
            }
        }

        public override void Execute()
        {
            Execute(target, space, position, relative, multiplier, mask);
        }

        public static void Execute(Transform t, Space space, Vector3 position, bool relative, float multiplier,
            Vector3 mask)
        {
            if (t == null)
            {
                return;
            }

            if (relative)
            {
                // In relative mode the scaled offset is added to the world position, or to the
                // local position in Self space. For example, current (5,5,5), position (1,0,0)
                // and multiplier 2 give (7,5,5) before Masked applies mask.
                if (space == Space.Self)
                    t.localPosition = t.localPosition.Masked(t.localPosition + position * multiplier, mask);
                else
                    t.position = t.position.Masked(t.position + position * multiplier, mask);
            }
            else
            {
                // Absolute values ignore the multiplier entirely.
                switch (space)
                {
                    case Space.World:
                        t.position = t.position.Masked(position, mask);
                        break;
                    case Space.Self:
                        t.localPosition = t.localPosition.Masked(position, mask);
                        break;
                }
            }
        }
    }
}
