/*
 * Clamps a Parameter's value between the minimums inherited from ValueAction and the maximums in
 * LimitValueAction. It does this by passing the Parameter to LimitVariableValue's static Execute,
 * which does all the work. LimitParameter adds nothing to LimitParameterValue.
 */
using UnityEngine;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS
    [AddComponentMenu("")]
    [Help("en", "Limits the value of the specified @GameFlow{Parameter}.")]
    [Help("es", "Limita el valor del parámetro (@GameFlow{Parameter}) especificado.")]
    public class LimitParameter : LimitParameterValue
    {        
    }
    /// \encond

    /// \cond GAMEFLOW_ACTIONS
    [AddComponentMenu("")]
    [Help("en", "Limits the value of the specified @GameFlow{Parameter}.")]
    [Help("es", "Limita el valor del parámetro (@GameFlow{Parameter}) especificado.")]
    public class LimitParameterValue : LimitValueAction, IExecutableInEditor
    {
        #region Variables

        [SerializeField]
        private Parameter _parameter;
        
        #endregion
        
        #region Properties
        
        public Parameter parameter
        {
            get { return _parameter; }
        }
        
        #endregion
        
        #region Methods
        
        public override void Execute()
        {
            LimitParameterValue.Execute(this.parameter, this);
        }
        
        /// <summary>
        /// Forwards to LimitVariableValue.Execute, so the clamping, indirection and read-only rules
        /// are exactly those used for a Variable.
        /// </summary>
        public static void Execute(Parameter parameter, LimitValueAction limitValueAction)
        {
            LimitVariableValue.Execute(parameter, limitValueAction);
        }
        
        #endregion
    }
    /// \endcond
}
