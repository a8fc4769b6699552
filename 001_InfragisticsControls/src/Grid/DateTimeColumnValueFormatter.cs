/*
 * Formats DateTime and DateTimeOffset values with a private clone of the current thread's
 * DateTimeFormatInfo, picking a pattern from the format copied off the last cell model given to
 * EnsureFormat. EnsureFormat must run before either Format method, since until then the cached
 * info is null and the format holds the enum's default value. InvalidateFormat only raises a flag,
 * and the clone is rebuilt on the next EnsureFormat call.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Class that will create and cache clones of the culture info
    /// </summary>
    [DontHideAttribute]
    public class DateTimeColumnValueFormatter
    {
        /// <summary>
        /// Cached clone shared by both Format methods; it stays null until the first EnsureFormat
        /// call.
        /// </summary>
        private DateTimeFormatInfo _dtfi = default(DateTimeFormatInfo);
        private Implementation.DateTimeFormats _format;
        /// <summary>
        /// Raised by InvalidateFormat and cleared by EnsureFormat, so the fresh clone is taken
        /// lazily.
        /// </summary>
        private bool _invalidate;

        /// <summary>
        /// tells formatter the cached culture info must be recreated (clone from original)
        /// </summary>
        internal void InvalidateFormat()
        {
            this._invalidate = true;
        }

        /// <summary>
        /// Makes sure we use the correct dtfi
        /// </summary>
        /// <param name="model">The model.</param>
        internal void EnsureFormat(Implementation.DateTimeCellModel model)
        {
            this._format = model.DateTimeFormat;
            // A clone is taken only when none exists or an invalidation is pending, so later
            // culture changes go unseen until InvalidateFormat is called.
            if(this._dtfi == null || this._invalidate)
                this._dtfi = (DateTimeFormatInfo)DateTimeFormatInfo.CurrentInfo.Clone();

            // Cleared on every call, whether or not a clone was made.
            this._invalidate = false;
        }

        /// <summary>
        /// Formats the date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public string FormatDate(DateTime date)
        {
            switch (this._format)
            {
                case Implementation.DateTimeFormats.DateTimeShort:
                    // This overload takes only a provider, so it uses the general "G" format of
                    // the cached info, which is short date plus long time.
                    return date.ToString(this._dtfi);
                case Implementation.DateTimeFormats.DateTimeLong:
                    return date.ToString(this._dtfi.FullDateTimePattern);
                case Implementation.DateTimeFormats.DateLong:
                    return date.ToString(this._dtfi.LongDatePattern);
                case Implementation.DateTimeFormats.DateShort:
                    return date.ToString(this._dtfi.ShortDatePattern);
                case Implementation.DateTimeFormats.TimeLong:
                    return date.ToString(this._dtfi.LongTimePattern);
                case Implementation.DateTimeFormats.TimeShort:
                    return date.ToString(this._dtfi.ShortTimePattern);
            }
            // Any format value without a case lands here and uses the current culture, not the
            // cached clone.
            return date.ToString();
        }

        /// <summary>
        /// Formats the date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public string FormatDateTimeOffset(DateTimeOffset date)
        {
            switch (this._format)
            {
                case Implementation.DateTimeFormats.DateTimeShort:
                    return date.ToString(this._dtfi);
                case Implementation.DateTimeFormats.DateTimeLong:
                    return date.ToString(this._dtfi.FullDateTimePattern);
                case Implementation.DateTimeFormats.DateLong:
                    return date.ToString(this._dtfi.LongDatePattern);
                case Implementation.DateTimeFormats.DateShort:
                    return date.ToString(this._dtfi.ShortDatePattern);
                case Implementation.DateTimeFormats.TimeLong:
                    return date.ToString(this._dtfi.LongTimePattern);
                case Implementation.DateTimeFormats.TimeShort:
                    return date.ToString(this._dtfi.ShortTimePattern);
            }
            return date.ToString();
        }
    }
}
