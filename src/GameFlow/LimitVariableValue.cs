/*
 * Clamps a variable's current value into the range from an action's minimum (inherited values such
 * as intValue) to its maximum (maxIntValue and the like) and writes the result back. Its static
 * Execute is also used by LimitParameterValue, so a change here affects both actions.
 */
using UnityEngine;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS
    [AddComponentMenu("")]
    [Help("en", "Limits the value of the specified @GameFlow{Variable}.")]
    [Help("es", "Limita el valor de la @GameFlow{Variable} especificada.")]
    public class LimitVariableValue : LimitValueAction
    {
        #region Variables
        
        [SerializeField]
        private Variable _variable;

        #endregion
        
        #region Properties
        
        public Variable variable
        {
            get { return _variable; }
        }

        #endregion
        
        #region Methods
        
        public override void Execute()
        {
            LimitVariableValue.Execute(this.variable, this);
        }
        
        /// <summary>
        /// Returns without change for a null variable or action, an unresolved indirection, or a
        /// read-only variable. Data types other than the ones listed below are left as they are.
        /// </summary>
        public static void Execute(Variable variable, LimitValueAction action)
        {
            if (variable == null) {
                return;
            }
            
            if (action == null) {
                return;
            }
            
            // Is the variable an indirection?
            Variable v = (variable.isIndirect) ? variable.indirection : variable;
            
            if (v == null) {
                return;
            }
            
            if (v.isReadOnly) {
                return;
            }
            
            // Set the value of the variable
            switch (v.dataType) {
                case DataType.Integer:
                    // Example: 15 with min 0 and max 10 becomes 10, and -3 becomes 0.
                    v.intValue = Mathf.Clamp(v.intValue, action.intValue, action.maxIntValue);
                    break;
                    
                case DataType.Float:
                    v.floatValue = Mathf.Clamp(v.floatValue, action.floatValue, action.maxFloatValue);
                    break;
                    
                case DataType.Vector2:
                    Vector2 v2 = new Vector2();
                    // Vectors are clamped one component at a time, e.g. (5, -2) with min (0, 0)
                    // and max (3, 3) gives (3, 0).
                    v2.x = Mathf.Clamp(v.vector2Value.x, action.vector2Value.x, action.maxVector2Value.x);
                    v2.y = Mathf.Clamp(v.vector2Value.y, action.vector2Value.y, action.maxVector2Value.y);
                    v.vector2Value = v2;
                    break;
                    
                case DataType.Vector3:
                    Vector3 v3 = new Vector3();
                    v3.x = Mathf.Clamp(v.vector3Value.x, action.vector3Value.x, action.maxVector3Value.x);
                    v3.y = Mathf.Clamp(v.vector3Value.y, action.vector3Value.y, action.maxVector3Value.y);
                    v3.z = Mathf.Clamp(v.vector3Value.z, action.vector3Value.z, action.maxVector3Value.z);
                    v.vector3Value = v3;
                    break;
                    
                case DataType.Rect:
                    Rect r = RectExt.zero;
                    r.x = Mathf.Clamp(v.rectValue.x, action.rectValue.x, action.maxRectValue.x);
                    r.y = Mathf.Clamp(v.rectValue.y, action.rectValue.y, action.maxRectValue.y);
                    r.width = Mathf.Clamp(v.rectValue.width, action.rectValue.width, action.maxRectValue.width);
                    r.height = Mathf.Clamp(v.rectValue.height, action.rectValue.height, action.maxRectValue.height);
                    v.rectValue = r;
                    break;
            }
        }
        
        #endregion
    }
    /// \endcond
}
