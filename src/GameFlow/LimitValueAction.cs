/*
 * Holds the upper bounds for the limit actions: one constant per supported value type plus one
 * variable read through GetValue with that constant. The lower bounds are the inherited
 * ValueAction values such as intValue and floatValue.
 */
using UnityEngine;

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS
    public abstract class LimitValueAction : ValueAction, IExecutableInEditor
    {
        #region Variables
        
        [SerializeField]
        private int _maxIntValue;
        [SerializeField]
        private float _maxFloatValue;
        [SerializeField]
        private Rect _maxRectValue;
        [SerializeField]
        private Vector2 _maxVector2Value;
        [SerializeField]
        private Vector3 _maxVector3Value;
        /// <summary>
        /// One variable serves every type, so which property is read depends on the data type of
        /// the value being limited.
        /// </summary>
        [SerializeField]
        private Variable _maxValueVar;
        
        #endregion
        
        #region Properties
        
        /// <summary>
        /// Each max property passes its own constant to the shared variable's GetValue.
        /// </summary>
        public int maxIntValue
        {
            get { return _maxValueVar.GetValue(_maxIntValue); }
        }
        
        public float maxFloatValue
        {
            get { return _maxValueVar.GetValue(_maxFloatValue); }
        }
        
        public Rect maxRectValue
        {
            get { return _maxValueVar.GetValue(_maxRectValue); }
        }
        
        public Vector2 maxVector2Value
        {
            get { return _maxValueVar.GetValue(_maxVector2Value); }
        }
        
        public Vector3 maxVector3Value
        {
            get { return _maxValueVar.GetValue(_maxVector3Value); }
        }
        
        public Variable maxValueVar
        {
            get { return _maxValueVar; }
        }
        
        #endregion
    }
    /// \endcond
}
