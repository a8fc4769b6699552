/*
 * Converts CLR values into OData URI literal text for filter queries. EmitLiteral checks the
 * runtime type in a fixed order and hands dates, durations and offsets to private formatters.
 * Strings are quoted, and every other value is written in the invariant culture.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Infragistics.Controls.DataSource
{
	[System.Runtime.CompilerServices.DontHideAttribute]
	public class DefaultODataLiteralEmitter : IODataLiteralEmitter
	{
		public string EmitLiteral(object value, bool leaveUnquoted)
		{
			if (value == null)
			{
				return "null";
			}
			if (value is bool)
			{
				if ((bool)value == false)
				{
					return "false";
				}
				else
				{
					return "true";
				}
			}
			if (value is DateTime)
			{
				return this.EmitDateTime((DateTime)value);
			}
			if (value is TimeSpan)
			{
				return this.EmitTimespan((TimeSpan)value);
			}
			if (value is DateTimeOffset)
			{
				return this.EmitDateTimeOffset((DateTimeOffset)value);
			}

			// Strings are wrapped in single quotes with embedded quotes doubled, so O'Brien
			// becomes 'O''Brien'. With leaveUnquoted set, the raw text is returned unchanged.
			if (value is string)
			{
				string result = value.ToString();
				if (!leaveUnquoted)
				{
					result = "'" + result.Replace("'", "''") + "'";
				}
				return result;
			}
			// Numbers, Guids and any other type are written as the invariant culture writes them,
			// with no quoting.
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private string EmitTimespan(TimeSpan value)
		{
			// Pattern: duration'-P[n]DT[n]H[n]M[n.n]S'
			// {Minus Sign}? {Letter P} {Day Value} {Letter D} {Letter T} {Hour Value}? {Letter H} {Minute Value}? {Letter M} {Second Value}? {Letter S}
			bool isNegative = false;
			// A negative span is negated so that every component below is non-negative, and the
			// sign is written once after the opening quote. For example, minus ninety minutes
			// becomes duration'-PT1H30M0S'.
			if (value.TotalMilliseconds < 0)
			{
				isNegative = true;
				value = value.Negate();
			}

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("duration'");
			if (isNegative == true)
			{
				sb.Append("-");
			}
			sb.Append("P");
			if (value.Days > 0)
			{
				sb.Append(value.Days.ToString ());
				sb.Append("D");
			}

			// A duration of whole days has no time part, and a zero one is written PT0S.
			bool hasTimePart = value.Days == 0 || value.Hours > 0 || value.Minutes > 0 || value.Seconds > 0 || value.Milliseconds > 0;
			if (hasTimePart)
			{
				sb.Append("T");
			}
			if (value.Hours > 0)
			{
				sb.Append(value.Hours);
				sb.Append("H");
			}

			// Once a larger unit is written, every smaller unit down to seconds is written too,
			// even when it is zero: one day, two hours and 5.25 seconds gives
			// duration'P1DT2H0M5.250S'.
			if (value.Minutes > 0 || value.Hours > 0)
			{
				sb.Append(value.Minutes);
				sb.Append("M");
			}

			if (hasTimePart)
			{
				sb.Append(value.Seconds);
				if (value.Milliseconds > 0)
				{
					sb.Append(".");
					sb.Append(value.Milliseconds.ToString("000", CultureInfo.InvariantCulture));
				}
				sb.Append("S");
			}

			sb.Append("'");

			return sb.ToString();
		}

		private string EmitDateTimeOffset(DateTimeOffset value)
		{
			// The value is converted to UTC first so the appended Z holds, and the "s" format
			// writes yyyy-MM-ddTHH:mm:ss with no fraction.
			value = value.ToUniversalTime();
			return string.Format("datetime'{0}Z'", value.ToString("s"));
		}

		private string EmitDateTime(DateTime value)
		{
			string datetimeStr;
			// Precision is trimmed to what loses nothing: minutes when seconds and milliseconds
			// are zero, whole seconds when only milliseconds are zero, otherwise seven fractional
			// digits.
			if (value.Second == 0 && value.Millisecond == 0)
			{
				datetimeStr = value.ToString("yyyy-MM-ddTHH:mm", CultureInfo.InvariantCulture);
			}
			else if (value.Millisecond == 0)
			{
				datetimeStr = value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			else
			{
				datetimeStr = value.ToString("yyyy-MM-ddTHH:mm:ss.fffffff", CultureInfo.InvariantCulture);
			}
			return "datetime'" + datetimeStr + "'";
		}
	}
}
