/*
 * The kinds of value a Variable holds.
 */
namespace GameFlow
{
    public enum DataType
    {
        String,
        Integer,
        Float,
        Boolean,
        Toggle,
        Tag,
        Layer,
        Vector2,
        Vector3,
        Vector4,
        Rect,
        Color,
        Object,
        Enum,
        AnimationCurve,
        Bounds,
        Quaternion
    }
}
