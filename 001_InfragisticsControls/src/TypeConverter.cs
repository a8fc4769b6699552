using System;
using System.Globalization;

namespace Infragistics
{
    /// <summary>
    /// The context a <see cref="TypeConverter"/> is called in; converters here need none of it.
    /// </summary>
    public interface ITypeDescriptorContext
    {
    }

    /// <summary>
    /// Base of converters that build a value from another type, such as a width from its text.
    /// </summary>
    public abstract class TypeConverter
    {
        /// <summary>
        /// Returns whether this converter can convert an object of the given type; none by default.
        /// </summary>
        public virtual bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        /// <summary>
        /// Converts the given value to the converter's type.
        /// </summary>
        public abstract object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value);
    }
}
