using System;

namespace Infragistics.Controls
{
    /// <summary>
    /// Specifies the currently supported animation interpolators.
    /// </summary>
    public enum CellPropertyAnimationType
    {
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Double and should be interpolated using linear interpolation with clamp behavior.
        /// </summary>
        DoubleValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of some numeric type and should be interpolated using linear interpolation with clamp behavior.
        /// </summary>
        NumberValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Windows.Media.Brush and should be interpolated using linear interpolation of its RGBA components.
        /// </summary>
        BrushValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Windows.Font and should be interpolated by using linear interpolation of its numeric style property values.
        /// </summary>
        FontValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of any enumerable types and should be directly switched between the associated values of that type.
        /// </summary>
        EnumValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Boolean and should be directly switched between its true and false value.
        /// </summary>
        BoolValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Int32 and should be interpolated using linear interpolation with clamp behavior.
        /// </summary>
        IntValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.DateTime and should be interpolated using linear interpolation with clamp behavior.
        /// </summary>
        DateValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.String and should be directly switched between its values when the animation ends.
        /// </summary>
        StringValue,
        /// <summary>
        /// Specifies that the value to use for the animation is of type System.Object and should be directly switched between its values when the animation ends.
        /// </summary>
        ObjectValue,
        /// <summary>
        /// Specifies that the value to use for the animation is some value that should be ignored and have its default value interpolation mode used instead.
        /// </summary>
        IgnoredValue,
        /// <summary>
        /// Specifies that the value to use for the animation is some value that should not be animated and just set at the end of the animation.
        /// </summary>
        None,
    }
}
