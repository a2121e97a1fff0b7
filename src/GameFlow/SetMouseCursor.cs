/*
 * Switches the mouse cursor to a texture with a hotspot, or back to the system default, letting
 * Unity pick hardware or software drawing through CursorMode.Auto. Execute resolves the texture
 * and hotspot through VariableExt and hands them to the static overload, which other code can call
 * directly.
 */
using System;
using UnityEngine;

namespace GameFlow {
    /// <summary>
    /// Changes the mouse cursor to the specified texture.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Changes the mouse cursor to the specified texture.")]
    [Help("es", "Cambia el puntero del ratón a la textura especificada.")]
    public class SetMouseCursor : Action {
        public enum CursorType {
            Texture = 0, Default = 1
        };

        [SerializeField] CursorType _cursorType;
        [SerializeField] Texture2D  _texture;
        [SerializeField] public Variable _textureVar;
        [SerializeField] Vector2          _hotspot;
        [SerializeField] public Variable _hotspotVar;

        public override void Execute() {
            // Stays null for CursorType.Default, and a null texture makes Cursor.SetCursor restore
            // the default cursor.
            Texture2D texture = null;
            if (_cursorType == CursorType.Texture) {
                texture = VariableExt.GetValue(_textureVar, _texture) as Texture2D;
            }

            Vector2 hotspot = VariableExt.GetValue(_hotspotVar, _hotspot);

            Execute(texture, hotspot);
        }

        public static void Execute(Texture2D texture, Vector2 hotspot) {
            Cursor.SetCursor(texture, hotspot, CursorMode.Auto);
            Cursor.SetCursor(texture, hotspot, CursorMode.Auto);
        }
    }
}
