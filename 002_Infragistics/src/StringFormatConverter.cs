/*
 * Formats a bound value as text, using the converter parameter as the format. A parameter that is
 * already a full composite format is used as is, a bare format specifier is wrapped into a single
 * placeholder, and a missing parameter gives the value's default text. Formatting always uses the
 * current culture, and converting back returns the value unchanged.
 */
using System;
using System.Text.RegularExpressions;
using Windows.UI.Xaml.Data;

namespace Infragistics
{
	/// <summary>
	/// Helper class that converts an object to its string representation according to the format
    /// passed as the converter parameter.
	/// </summary>
	public class StringFormatConverter : IValueConverter
	{
		#region IValueConverter Members

		/// <summary>
		/// Converts an object to its string representation defined by the format string.
		/// </summary>
		/// <param name="value">The passed object.</param>
		/// <param name="targetType">The target type that the binding system returns.</param>
		/// <param name="parameter">The data targetType bound format.</param>
		/// <param name="culture">The culture which is to be passed. It is not used in the current implementation.</param>
		/// <returns>
		/// The <see cref="Object"/> string representation.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, string culture)
		{
            // A null value gives an empty string before the parameter is checked.
            if (value == null)
                return string.Empty;

            // A parameter that is not a string is handled the same way as no parameter.
            string format = parameter as string;
            string stringFormat;
            if (format == null)
            {
                stringFormat = "{0}";
            }
			else if (Regex.IsMatch(format, "\\{.+\\}"))
			{
				// Any text with at least one character between braces, such as "Total: {0:N2}",
				// counts as a full composite format.
				stringFormat = format;
			}
			else
			{
				// A bare specifier such as "N2" becomes "{0:N2}", so 1234.5 prints as 1,234.50
				// under an en-US culture.
				stringFormat = "{0:" + (format) + "}";
			}

            // The culture argument passed in by the binding is ignored here; CurrentCulture
            // controls separators and symbols.
            return string.Format(System.Globalization.CultureInfo.CurrentCulture, stringFormat, value);        
		}

		/// <summary>
		/// Returns the same object.
		/// </summary>
		/// <param name="value">The object to return.</param>
		/// <param name="targetType">Not used. </param>
		/// <param name="parameter">Not used.</param>
		/// <param name="culture">Not used.</param>
		/// <returns>The same object.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, string culture)
		{
			return value;
		}

		#endregion
	}
}
