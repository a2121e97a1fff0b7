/*
 * Places a Transform at a screen coordinate as seen by the main camera while keeping its depth
 * from that camera. The protected properties resolve the target, screen position and multiplier
 * through their variables on each access, while relative comes straight from the serialized flag.
 * The static Execute does the projection and needs no action instance.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets the 3D world position of the specified object given its 2D screen position.")]
    [Help("es", "Ajusta la posición 3D de un objeto a partir de su posición 2D de pantalla.")]
    public class SetPositionFromScreenPoint : Action, IExecutableInEditor
    {
        [SerializeField]
        private Transform _target = null;
        [SerializeField]
        private Variable _targetVar = null;
        [SerializeField]
        private Vector2 _screenPosition = Vector2.zero;
        [SerializeField]
        private Variable _screenPositionVar = null;
        [SerializeField]
        private bool _relative = false;
        [SerializeField]
        private Variable _multiplierVar = null;
        [SerializeField]
        private float _multiplier = 1f;

        protected Transform target
        {
            get
            {
                return _targetVar.GetValueAsComponent(_target, typeof(Transform)) as Transform;
            }
        }

        protected Vector2 screenPosition
        {
            get
            {
                return _screenPositionVar.GetValue(_screenPosition);
            }
        }

        protected bool relative
        {
            get
            {
                return _relative;
            }
        }

        protected float multiplier
        {
            get
            {
                return _multiplierVar.GetValue(_multiplier);
            }
        }

        protected override void OnReset()
        {
            // Reset aims the action at its own Transform.
            _target = GetComponent<Transform>();
        }

        public override void Execute()
        {
            Execute(target, screenPosition, relative, multiplier);
        }

        public static void Execute(Transform t, Vector2 screenPosition, bool relative, float multiplier)
        {
            if (t == null)
            {
                return;
            }

            // Camera.main is looked up on every run, and with no main camera nothing moves.
            Camera c = Camera.main;

            if (c == null)
            {
                return;
            }

            // The current world position is projected to screen space first so that its z, the
            // distance in front of the camera, can be reused for the way back.
            var p = c.WorldToScreenPoint(t.position);
            // Relative mode offsets the projected point; for example, screen (100,200), offset
            // (5,0) and multiplier 2 give (110,200). Absolute mode takes screenPosition as it is
            // and ignores the multiplier.
            var p2 = relative ? 
                new Vector3(p.x + screenPosition.x * multiplier, p.y + screenPosition.y * multiplier, p.z) :
                new Vector3(screenPosition.x, screenPosition.y, p.z);

            t.position = c.ScreenToWorldPoint(p2);
        }
    }
}
