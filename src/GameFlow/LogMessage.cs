/*
 * Writes a message to the Unity console as info, a warning or an error. Both the level and the
 * text can come from variables, and the text passes through Expanded before logging.
 */
using UnityEngine;
using GameFlow;

#pragma warning disable 162

namespace GameFlow
{
    /// \cond GAMEFLOW_ACTIONS

    [AddComponentMenu("")]
    [Help("en", "Prints a message in the Console window.")]
    [Help("es", "Imprime un mensaje en la ventana de Consola.")]
    public class LogMessage : Action, IExecutableInEditor
    {
        public enum MessageType
        {
            Info,
            Warning,
            Error
        }

        [SerializeField]
        private MessageType _messageType;
        [SerializeField]
        private Variable _messageTypeVar;
        [SerializeField]
        private string _message = "";
        [SerializeField]
        private Variable _messageVar;

        protected MessageType messageType {
            // The variable's value is cast to MessageType, so a value outside the three members
            // matches no case in Execute and nothing is logged.
            get { return (MessageType)_messageTypeVar.GetValue(_messageType); }
        }

        protected string message {
            get { return (_messageVar.GetValue(_message)).Expanded(); }
        }

        private void Awake()
        {

        }

        protected override void OnReset()
        {

        }

        public override void Execute()
        {
            switch (this.messageType) {
                case MessageType.Info:
                    // Passing gameObject as the context links the console entry to this object.
                    Debug.Log(this.message + "\n", this.gameObject);
                    break;

                case MessageType.Warning:
                    Debug.LogWarning(this.message + "\n", this.gameObject);
                    break;
                    
                case MessageType.Error:
                    Debug.LogError(this.message + "\n", this.gameObject);
                    break;
            }
        }
    }
    /// \endcond
}
