using Infragistics;


using System;
using System.Globalization;
using System.ComponentModel;

namespace Infragistics.Controls
{
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public class ColumnWidthTypeConverter : Infragistics.TypeConverter
    {
        /// <summary>
        /// Determines whether this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(Infragistics.ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;
            return base.CanConvertFrom(context, sourceType);
        }



        /// <summary>
        /// Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(Infragistics.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // get the string representation
            if (value == null) return null;

            string str = value.ToString();

            if (str.EndsWith("*")) // star sized
            {


                str = str.Replace("*", "");

                double weight;
                var nos = System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.Currency;
                if (str.Length == 0) // a lone "*" has a weight of 1
                {
                    weight = 1;
                }
                else if (!double.TryParse(str, nos, System.Globalization.CultureInfo.InvariantCulture, out weight))
                {
                    return null;
                }
                return new ColumnWidth() { Value = (int)weight, IsStarSized = true };
            }
            else
            {
                double res;
                var nos = System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands | System.Globalization.NumberStyles.Currency;
                if (!double.TryParse(str, nos, System.Globalization.CultureInfo.InvariantCulture, out res))
                {
                    return null;
                }

                return new ColumnWidth() { Value = (int)res, IsStarSized = false };
            }
        }

    }
}
