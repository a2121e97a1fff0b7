/*
 * Calls a method chosen by signature on a target component through reflection, fills its arguments
 * from per-parameter variables or stored constants, and writes the return value into an output
 * variable. Awake caches the target and resolves the method. Execute re-resolves only when the
 * target changes to a compatible type, builds the argument array, and hands off to the static
 * Execute. The static Execute invokes the method, converts the result to the output's data type,
 * and, when anything throws, logs argument type mismatches or the exception itself.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameFlow;
using UnityEngine.UI;


#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Executes the specified method using Reflection.")]
    [Help("es", "Ejecuta el método especificado usando Reflection.")]
    public class InvokeMethod : Action, IExecutableInEditor
    {

        #region Variables

        /// <summary>
        /// Constant passed to _targetVar.GetValue when resolving the target in the target property.
        /// </summary>
        [SerializeField]
        private Component _target;
        [SerializeField]
        private Variable _targetVar;

        /// <summary>
        /// Signature text that Refresh compares with each method's name followed by its parameter
        /// type names, as "Name ( A, B )" where A and B are TypeUtils.GetName results; a
        /// parameterless method matches its bare name.
        /// </summary>
        [SerializeField]
        private string _methodName;
        [SerializeField]
        private int _methodIndex;

        /// <summary>
        /// Per-type constant lists indexed by parameter position: slot i of the list for parameter
        /// i's data type holds that argument's constant. Booleans and enums reuse _ints. A
        /// non-empty _strings switches Execute to reading these lists.
        /// </summary>
        [SerializeField]
        private List<string> _strings = new List<string>();
        [SerializeField]
        private List<int> _ints = new List<int>();
        [SerializeField]
        private List<float> _floats = new List<float>();
        [SerializeField]
        private List<Vector2> _vector2s = new List<Vector2>();
        [SerializeField]
        private List<Vector3> _vector3s = new List<Vector3>();
        [SerializeField]
        private List<Vector4> _vector4s = new List<Vector4>();
        [SerializeField]
        private List<Rect> _rects = new List<Rect>();
        [SerializeField]
        private List<Color> _colors = new List<Color>();
        [SerializeField]
        private List<UnityEngine.Object> _objects = new List<UnityEngine.Object>();
        [SerializeField]
        private List<AnimationCurve> _curves = new List<AnimationCurve>();
        [SerializeField]
        private List<Bounds> _bounds = new List<Bounds>();
        [SerializeField]
        private List<Quaternion> _quaternions = new List<Quaternion>();
        /// <summary>
        /// One variable per method parameter, in the same order; Execute loops over this count and
        /// indexes the argument array and the constant lists with it.
        /// </summary>
        [SerializeField]
        private List<Variable> _parameters = new List<Variable>();

        /// <summary>
        /// May be null, in which case the static Execute discards the return value.
        /// </summary>
        [SerializeField]
        private Variable _output;

        /// <summary>
        /// Target that _method and the parameter arrays were resolved for; Execute compares it with
        /// the current target to decide whether to resolve again.
        /// </summary>
        private Component _lastTarget;
        private MethodInfo _method;
        /// <summary>
        /// Argument array reused across calls and passed straight to MethodInfo.Invoke; Refresh
        /// sizes it to the method's parameter count.
        /// </summary>
        private object[] _parameterValues;
        private Type[] _paramTypes;
        /// <summary>
        /// Data type of each parameter, which selects the constant list Execute reads for that
        /// position.
        /// </summary>
        private DataType[] _paramDataTypes;

        #endregion

        #region Properties

        /// <summary>
        /// Resolves the target through _targetVar with _target as the constant; the as cast yields
        /// null when the value is not a Component.
        /// </summary>
        public Component target {
            get {
                return _targetVar.GetValue(_target) as Component;
            }
        }

        #endregion

        #region Methods

        private void Awake()
        {
            // Caching the target here means the first Execute finds it unchanged and skips
            // Refresh.
            _lastTarget = this.target;

            Refresh();
        }

        /// <summary>
        /// Clears _method, then takes the first method on _lastTarget whose built signature equals
        /// _methodName and caches its parameter types. When nothing matches, _method stays null and
        /// Execute invokes nothing.
        /// </summary>
        private void Refresh()
        {
            //Get Method
            _method = null;
            var methods = ReflectionUtils.GetMethods(_lastTarget, true);

            // No method list leaves _method null, so nothing is invoked.
            if (methods == null) {
                return;
            }

            for (int i = 0; i < methods.Length; i++) {
                var ps = methods[i].GetParameters();
                // Builds the same signature format as _methodName, e.g. " ( A, B )" for two
                // parameters, or nothing for none.
                string pss = (ps.Length > 0) ? " ( " : string.Empty;
                if (ps.Length > 0) {
                    for (int j = 0; j < ps.Length; j++) {
                        var tn = TypeUtils.GetName(ps[j].ParameterType);
                        pss += tn + ((j < ps.Length - 1) ? ", " : string.Empty);
                    }
                    pss += " )";
                }
                // The first match wins, so overloads are told apart only by their parameter type
                // names.
                if (_methodName == methods[i].Name + pss) {
                    _method = methods[i];
                    break;
                }
            }

			if (_method != null) {
				var parameters = _method.GetParameters ();
				// Parameter arrays are sized here only when the method takes arguments.
				if (parameters.Length > 0) {
					_parameterValues = new object[parameters.Length];
					_paramTypes = new Type[parameters.Length];
					_paramDataTypes = new DataType[parameters.Length];
					for (int i = 0; i < parameters.Length; i++) {
						_paramTypes [i] = parameters [i].ParameterType;
						_paramDataTypes [i] = DataTypeUtils.ToDataType (parameters [i].ParameterType);
					}
				}
			}
        }

        public override void Execute()
        {
            Component newTarget = this.target;
            // A new target is accepted only if its type is the old target's type or derives from
            // it. Otherwise, or when the new target is gone, the call returns early and nothing
            // is invoked.
            if (newTarget != _lastTarget) {
                if (_lastTarget != null && (newTarget == null || !_lastTarget.GetType().IsAssignableFrom(newTarget.GetType()))) {
                    return;
                }
                // Refresh then resolves the method and reallocates the argument arrays for the new
                // target.
                _lastTarget = newTarget;
                Refresh();
            }

            if (_method != null) {
                // Note: This implementation is far from optimal, as it consumes extra memory for each call
                // but it was written this way to keep it simple
                if (_strings.Count == 0) {
                    for (int i = 0; i < _parameters.Count; i++) {
                        _parameterValues [i] = (_parameters [i] == null) ? null : _parameters [i].ToSystemObject ();
                    }
                } else {
                    // Otherwise each argument is read by its parameter's data type, giving the
                    // variable the constant at the same index from the matching list. Data types
                    // not handled below keep the slot's earlier value.
                    for (int i = 0; i < _parameters.Count; i++) {
                        switch (_paramDataTypes [i]) {
						case DataType.String:
						case DataType.Tag:
							_parameterValues [i] = _parameters [i].GetValue (_strings [i], (string)null, (UnityEngine.Object)null);
							break;

						case DataType.Integer:
						case DataType.Layer:
							_parameterValues [i] = _parameters [i].GetValue (_ints [i]);
							break;

						case DataType.Float:
							_parameterValues [i] = _parameters [i].GetValue (_floats [i]);
							break;

						case DataType.Boolean:
						case DataType.Toggle:
							// Booleans are stored as ints: any nonzero value gives true, e.g. 2
							// gives true and 0 gives false.
							_parameterValues [i] =  _parameters [i].GetValue (_ints [i]) != 0;
							break;

						case DataType.Vector2:
							_parameterValues [i] = _parameters [i].GetValue (_vector2s [i]);
							break;

						case DataType.Vector3:
							_parameterValues [i] = _parameters [i].GetValue (_vector3s [i]);
							break;

						case DataType.Vector4:
							_parameterValues [i] = _parameters [i].GetValue (_vector4s [i]);
							break;

						case DataType.Rect:
							_parameterValues [i] = _parameters [i].GetValue (_rects [i]);
							break;

						case DataType.Color:
							_parameterValues [i] = _parameters [i].GetValue (_colors [i]);
							break;

						case DataType.Object:
							_parameterValues [i] = _parameters [i].GetValue (_objects [i]);
							break;

						case DataType.Enum:
							// Enum constants are stored as ints and converted to the parameter's
							// own enum type, e.g. 1 becomes that enum's member with underlying
							// value 1.
							_parameterValues [i] = (Enum)_parameters [i].GetValue (
								(Enum)Enum.ToObject (_paramTypes [i], Convert.ToInt32 (_ints [i]))
							);
							break;

						case DataType.AnimationCurve:
							_parameterValues [i] = _parameters [i].GetValue (_curves [i]);
							break;

						case DataType.Bounds:
							_parameterValues [i] = _parameters [i].GetValue (_bounds [i]);
							break;

						case DataType.Quaternion:
							_parameterValues [i] = _parameters [i].GetValue (_quaternions [i]);
							break;
						}
					}
				}

				Execute (_lastTarget, _method, _parameterValues, _output);
			}
        }

        /// <summary>
        /// Invokes method on target with the given arguments and stores the result in output,
        /// converted to output's data type. A null target or method makes the call do nothing.
        /// </summary>
        public static void Execute(Component target, MethodInfo method, object[] parameterValues, Variable output)
        {
            if (target == null) {
                return;
            }

            if (method == null) {
                return;
            }

            try {
                object outp = method.Invoke(target, parameterValues);

                // A void method returns null here.
                if (null == output)
                    return;
                    
                switch (output.dataType)
                {
                    case DataType.String:
                        output.SetValue(Convert.ToString(outp));
                        break;

                    case DataType.Tag:
                        output.SetTagValue(Convert.ToString(outp));
                        break;

                    case DataType.Integer:
                        output.SetValue(Convert.ToInt32(outp));
                        break;

                    case DataType.Layer:
                        output.SetLayerValue(Convert.ToInt32(outp));
                        break;

                    case DataType.Float:
                        // Goes through double, so any numeric return type, such as int or double,
                        // becomes a float; e.g. a double 2.5 is stored as 2.5f.
                        output.SetValue((float)Convert.ToDouble(outp));
                        break;

                    case DataType.Boolean:
                        output.SetValue(Convert.ToBoolean(outp));
                        break;

                    case DataType.Toggle:
                        output.SetToggleValue(Convert.ToBoolean(outp));
                        break;                        

                    case DataType.Vector2:
                        // Struct and object results are unboxed or cast directly, so the return
                        // type must match exactly. A mismatch throws into the catch below, which
                        // also receives invocation failures.
                        output.SetValue((Vector2)outp);
                        break;

                    case DataType.Vector3:
                        output.SetValue((Vector3)outp);
                        break;

                    case DataType.Vector4:
                        output.SetValue((Vector4)outp);
                        break;

                    case DataType.Rect:
                        output.SetValue((Rect)outp);
                        break;

                    case DataType.Color:
                        output.SetValue((Color)outp);
                        break;

                    case DataType.Object:
                        output.SetValue((UnityEngine.Object)outp, output.type);
                        break;

                    case DataType.Enum:
                        // The result is converted to int and mapped onto output's own enum type.
                        output.SetValue((Enum)Enum.ToObject(output.type, Convert.ToInt32(outp)));
                        break;

                    case DataType.AnimationCurve:
                        output.SetValue((AnimationCurve)outp);
                        break;

                    case DataType.Bounds:
                        output.SetValue((Bounds)outp);
                        break;

                    case DataType.Quaternion:
                        output.SetValue((Quaternion)outp);
                        break;
                }
                
            } catch (Exception e) {
                // Each non-null argument that is not an instance of the declared parameter type
                // is logged by name with both types. Only when no mismatch is found is the
                // exception itself logged.
                var parameters = method.GetParameters();
                bool errorFound = false;
                for (int i = 0; i < parameters.Length; i++) {
                    if (parameterValues[i] != null && !parameters[i].ParameterType.IsInstanceOfType(parameterValues[i])) {
                        errorFound = true;
                        Log.Error("ERROR: Failed to convert Parameter \"" + StringUtils.SplitCamelCase(parameters[i].Name) + "\"   >>  Expected Type: " + TypeUtils.GetName(parameters[i].ParameterType) + "   >>  Current Type: " + TypeUtils.GetName(parameterValues[i].GetType()));
                    }
                }
                if (!errorFound)  {
                    UnityEngine.Debug.LogError(e);
                }
            }
        }

        #endregion
    }
    /// \endcond
}
