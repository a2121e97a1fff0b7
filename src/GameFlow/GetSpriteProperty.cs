/*
 * Reads one chosen property of a Sprite asset into a GameFlow variable. Execute takes the sprite
 * from _sourceVar, passing the serialized _source, and a switch on _property copies the matching
 * member into _output. Nothing is cached between runs. OnReset and Setup are empty, so no sprite
 * is pre-filled and one has to be assigned.
 */
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("")]

    [Help("es", "Lee una propiedad del @UnityManual{Sprite} especificado.")]
    [Help("en", "Gets a property of the specified @UnityManual{Sprite}.")]
    public class GetSpriteProperty : Action, IExecutableInEditor
    {
        [SerializeField]
        private Sprite _source = null;

        [SerializeField]
        private Variable _sourceVar = null;

        [SerializeField]
        private Property _property;

        [SerializeField]
        private Variable _output = null;

        protected override void OnReset()
        {
        }

        public override void Setup()
        {
        }

        public override void Execute()
        {
            // This action uses plain GetValue and an 'as' cast. A result that is not a Sprite
            // becomes null, and the action returns without writing.
            Sprite source = _sourceVar.GetValue(_source) as Sprite;
            if (source == null)
                return;

            switch (_property)
            {
                // border is a Vector4 of left, bottom, right and top insets in pixels, used for
                // 9-slicing. bounds is the sprite's extent in local units.
                case Property.Border:
                    _output.SetValue(source.border);
                    break;
                case Property.Bounds:
                    _output.SetValue(source.bounds);
                    break;
                // packed is true when the sprite sits in an atlas. packingMode and packingRotation
                // describe how it was placed there.
                case Property.Packed:
                    _output.SetValue(source.packed);
                    break;
                case Property.PackingMode:
                    _output.SetValue(source.packingMode);
                    break;
                case Property.PackingRotation:
                    _output.SetValue(source.packingRotation);
                    break;
                // pivot is measured in pixels within the sprite's rect.
                case Property.Pivot:
                    _output.SetValue(source.pivot);
                    break;
                // Sets the world size: a sprite 200 pixels wide at 100 pixels per unit is 2 units
                // wide.
                case Property.PixelsPerUnit:
                    _output.SetValue(source.pixelsPerUnit);
                    break;
                case Property.Rect:
                    _output.SetValue(source.rect);
                    break;
                case Property.Texture:
                    _output.SetValue(source.texture);
                    break;
                // textureRect is the sprite's area inside its texture, which may be an atlas.
                // textureRectOffset is that area's offset from the sprite's own rect.
                case Property.TextureRect:
                    _output.SetValue(source.textureRect);
                    break;
                case Property.TextureRectOffset:
                    _output.SetValue(source.textureRectOffset);
                    break;
            }
        }

        /// <summary>
        /// Saved actions keep the member's integer position, so reordering or inserting members
        /// changes which property they read.
        /// </summary>
        public enum Property
        {
            Border,
            Bounds,
            Packed,
            PackingMode,
            PackingRotation,
            Pivot,
            PixelsPerUnit,
            Rect,
            Texture,
            TextureRect,
            TextureRectOffset,
            Triangles,
            Uv,
            Vertices,
        }
    }
}
