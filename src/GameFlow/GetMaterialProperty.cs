/*
 * Reads one chosen value from a Material into an output variable. The material is the inspector
 * field _source when that is set, and otherwise what _sourceVar.GetValue returns. Fixed properties
 * such as color, main texture, pass count, render queue and shader are copied directly. The Named
 * cases look up a shader property by a name taken from a string field or its variable, and write
 * only when the material has that property.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace GameFlow
{
    [Help("es", "Lee una propiedad del Material especificado.")]
    [Help("en", "Gets a property of the specified Material.")]
    [AddComponentMenu("")]
    public class GetMaterialProperty : Action, IExecutableInEditor
    {
        // Nested types
        public enum Property
        {
            /// <summary>
            /// Unity saves this enum by its integer value, so only append members; inserting one
            /// would change which property existing actions read.
            /// </summary>
            Color,
            GlobalIlluminationFlags,
            MainTexture,
            MainTextureOffset,
            MainTextureScale,
            NamedColor,
            NamedFloat,
            NamedInteger,
            NamedTag,
            NamedTexture,
            NamedTextureOffset,
            NamedTextureScale,
            NamedVector,
            PassCount,
            RenderQueue,
            Shader
        }

        // Properties
        [SerializeField]
        private Material _source;
        [SerializeField]
        private Variable _sourceVar;
        [SerializeField]
        private Property _property;
        /// <summary>
        /// This name and its variable are used only by NamedTexture, NamedTextureOffset and
        /// NamedTextureScale.
        /// </summary>
        [SerializeField]
        private string _textureName;
        [SerializeField]
        private Variable _textureNameVar;
        /// <summary>
        /// This name and its variable are used by NamedColor, NamedFloat, NamedInteger, NamedTag
        /// and NamedVector.
        /// </summary>
        [SerializeField]
        private string _propertyName;
        [SerializeField]
        private Variable _propertyNameVar;
        [SerializeField]
        private Variable _output;

        public override void Execute ()
        {
            // A set _source is used directly, and _sourceVar is consulted only when _source is
            // null.
            var source = _source;
            if (source == null)
            {
                source = _sourceVar.GetValue(_source) as Material;
            }

            if (source == null)
            {
                return;
            }

            switch (_property)
            {
                case Property.Color:
                    // Color, MainTexture, MainTextureOffset and MainTextureScale read the shader's
                    // main color and main texture slots, without a name lookup.
                    _output.SetValue(source.color);
                    break;

                case Property.GlobalIlluminationFlags:
                    _output.SetValue(source.globalIlluminationFlags);
                    break;

                case Property.MainTexture:
                    _output.SetValue(source.mainTexture);
                    break;

                case Property.MainTextureOffset:
                    _output.SetValue(source.mainTextureOffset);
                    break;

                case Property.MainTextureScale:
                    _output.SetValue(source.mainTextureScale);
                    break;

                // The three texture cases share one name lookup, and then an inner switch on the
                // same _property picks which texture value to read.
                case Property.NamedTexture:
                case Property.NamedTextureOffset:
                case Property.NamedTextureScale:
                {
                    var textureName = _textureNameVar.GetValue(_textureName);
                    // Texture names get no empty-name check and depend only on HasProperty; when
                    // the shader lacks the name, the output keeps its previous value.
                    if (source.HasProperty(textureName))
                    {
                        switch (_property)
                        {
                            case Property.NamedTexture:
                                _output.SetValue(source.GetTexture(textureName));
                                break;

                            case Property.NamedTextureOffset:
                                _output.SetValue(source.GetTextureOffset(textureName));
                                break;

                            case Property.NamedTextureScale:
                                _output.SetValue(source.GetTextureScale(textureName));
                                break;
                        }
                    }

                    break;
                }

                case Property.PassCount:
                    // PassCount and RenderQueue are integers, and Shader hands over the shader
                    // object itself.
                    _output.SetValue(source.passCount);
                    break;

                case Property.RenderQueue:
                    _output.SetValue(source.renderQueue);
                    break;

                case Property.Shader:
                    _output.SetValue(source.shader);
                    break;

                // The five named-value cases share the name lookup and checks below, and then
                // switch again on _property.
                case Property.NamedColor:
                case Property.NamedFloat:
                case Property.NamedInteger:
                case Property.NamedTag:
                case Property.NamedVector:
                {
                    var propertyName = _propertyNameVar.GetValue(_propertyName);

                    // A null or empty name ends Execute without writing anything.
                    if (propertyName == null || propertyName.Length == 0)
                    {
                        return;
                    }

                    // A name the shader does not declare also ends Execute, so the output is never
                    // overwritten with a value for a missing property. Tags are not properties, so
                    // NamedTag skips this check.
                    if (_property != Property.NamedTag && !source.HasProperty(propertyName))
                    {
                        return;
                    }

                    switch (_property)
                    {
                        case Property.NamedColor:
                            _output.SetValue(source.GetColor(propertyName));
                            break;

                        case Property.NamedFloat:
                            _output.SetValue(source.GetFloat(propertyName));
                            break;

                        case Property.NamedInteger:
                            _output.SetValue(source.GetInt(propertyName));
                            break;

                        case Property.NamedTag:
                            // The true argument lets GetTag also search the shader's fallback
                            // shaders when the tag is not on the shader itself.
                            _output.SetValue(source.GetTag(propertyName, true));
                            break;

                        case Property.NamedVector:
                            _output.SetValue(source.GetVector(propertyName));
                            break;
                    }

                    break;
                }
            }
        }
    }
}
