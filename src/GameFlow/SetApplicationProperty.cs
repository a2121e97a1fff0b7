/*
 * Changes one application-wide setting, chosen by _property, when Execute runs. The value comes
 * from _valueVar, with the matching serialized field passed as the fixed value. OnReset and Setup
 * do nothing, so the action keeps no state beyond its serialized fields.
 */
using UnityEngine;
namespace GameFlow
{
    [AddComponentMenu("")]
    [Help("en", "Sets a general property of the application.")]
    [Help("es", "Modifica una propiedad general de la aplicación.")]
    public class SetApplicationProperty : Action, IExecutableInEditor
    {
        /// <summary>
        /// Unity serializes the chosen member as its integer value, so reordering these members
        /// changes what saved actions set.
        /// </summary>
        public enum Property
        {
            RunInBackground,
            TargetFrameRate,
        }
    
        [SerializeField] private bool _boolValue;
        [SerializeField] private Variable _valueVar;
        [SerializeField] private Property _property = Property.TargetFrameRate;
        [SerializeField] private int _intValue = 60;

        protected override void OnReset()
        {
        }
        
        public override void Setup()
        {
        }
        
        public override void Execute()
        {

            switch (_property)
            {
                case Property.RunInBackground:
                    Application.runInBackground = _valueVar.GetValue(_boolValue);
                    break;
                case Property.TargetFrameRate:
                    Application.targetFrameRate = _valueVar.GetValue(_intValue);
                    // vSync is switched off because Unity ignores targetFrameRate while vSyncCount
                    // is above zero. This change lasts for all later frames, not just this action.
                    QualitySettings.vSyncCount = 0;
                    break;
            }
        }
    }
}
