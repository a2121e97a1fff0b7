/*
 * Writes one chosen setting of a Path component when the action runs: its path type, subdivision
 * count, closed flag or color. Execute first settles on a target. A switch on _property then picks
 * which serialized value field goes to _valueVar.GetValue and which Path member receives the
 * result, and the other value fields are not read on that run.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified @GameFlow{Path} component.")]
    [Help("es", "Modifica una propiedad del componente @GameFlow{Path} especificado.")]
    public class SetPathProperty : Action, IExecutableInEditor
    {
        public enum Property
        {
            PathType,
            Subdivisions,
            Closed,
            Color
        }

        [SerializeField] private Path _target = null;
        [SerializeField] private Variable _targetVar = null;
        [SerializeField] private Property _property = Property.PathType;
        [SerializeField] private PathType _pathTypeValue;
        [SerializeField] private int _intValue = 0;
        [SerializeField] private bool _boolValue = false;
        [SerializeField] private Color _colorValue = default(Color);
        [SerializeField] private Variable _valueVar = null;

        protected override void OnReset() { }

        public override void Execute()
        {
            Path target = _target;

            // Unlike the effector actions, the directly assigned _target takes priority here, and
            // _targetVar is consulted only when no Path was assigned.
            if (target == null)
            {
                target = _targetVar.GetValueAsComponent(_target, typeof(Path)) as Path;
            }

            if (target == null)
            {
                // With no Path from either source the action changes nothing.
                return;
            }

            switch (_property)
            {
                // The result of GetValue is cast to PathType before it is stored.
                case Property.PathType: target.pathType = (PathType) _valueVar.GetValue(_pathTypeValue); break;
                case Property.Subdivisions: target.subdivisions = _valueVar.GetValue(_intValue); break;
                case Property.Closed: target.closed = _valueVar.GetValue(_boolValue); break;
                case Property.Color: target.color = _valueVar.GetValue(_colorValue); break;
            }
        }
    }
}
