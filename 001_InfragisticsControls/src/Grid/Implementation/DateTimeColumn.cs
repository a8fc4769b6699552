/*
 * Turns bound date and time values into DateTimeCellModel instances and shares one formatter among
 * all cells of the column. Cells receive the column's DateTimeFormat when they attach. Changing
 * DateTimeFormat raises a notification that reaches PropertyUpdatedOverride, which invalidates the
 * shared formatter. Each data bind then hands the formatter to the cell and calls EnsureFormat.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    using System;

    internal class DateTimeColumn : Column
    {
        /// <summary>
        /// One instance per column, shared by every cell this column binds.
        /// </summary>
        private DateTimeColumnValueFormatter _formatter = new DateTimeColumnValueFormatter();

        public const string DateTimeFormatPropertyName = "DateTimeFormat";

        private DateTimeFormats _dateTimeFormat;

        /// <summary>
        /// Gets/Sets the DateTimeFormat.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember(@"")]
        public DateTimeFormats DateTimeFormat
        {

            get
            {
                return _dateTimeFormat;
            }
            set
            {
                var oldValue = _dateTimeFormat;

                _dateTimeFormat = value;

                if(_dateTimeFormat != oldValue)
                {
                    // Raised with EnumValue as the animation type; the base handling records the
                    // name as user-set, and this class's override then invalidates the formatter.
                    this.OnPropertyChanged(DateTimeColumn.DateTimeFormatPropertyName,
                        CellPropertyAnimationType.EnumValue,
                        oldValue, 
                        _dateTimeFormat);
                }
            }
        }

        public DateTimeColumn()
        {
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new DateTimeCellModel();
        }

        protected internal override string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "datetime";
        }

        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);

            var dateTimeCM = (DateTimeCellModel)cellModel;

            // A DateTimeOffset keeps its offset and also exposes its local-time equivalent, so
            // 12:00 at +02:00 on a machine at UTC+00:00 gives a DateTimeValue of 10:00 with
            // IsOffsetValue true.
            if (resolvedValue is System.DateTimeOffset)
            {
                dateTimeCM.DateTimeOffsetValue = this.ExtractDateTimeOffset(resolvedValue);
                dateTimeCM.DateTimeValue = dateTimeCM.DateTimeOffsetValue.LocalDateTime;
                dateTimeCM.IsOffsetValue = true;
            }
            else
            {
                // Anything other than a boxed DateTime, including null or a string, becomes
                // DateTime.MinValue.
                dateTimeCM.DateTimeValue = this.ExtractDateTime(resolvedValue);
                dateTimeCM.IsOffsetValue = false;
            }

            // Every bind reassigns the shared formatter and calls EnsureFormat, the step that
            // follows InvalidateFormat after a DateTimeFormat change.
            dateTimeCM.Formatter = _formatter;
            _formatter.EnsureFormat(dateTimeCM);
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);

            var dateTimeCM = (DateTimeCellModel)cellModel;
            // Only attaching copies the format to the cell model; data binding leaves it
            // unchanged.
            dateTimeCM.DateTimeFormat = this.DateTimeFormat;
        }

        private DateTime ExtractDateTime(object value)
        {
            if (value == null)
                return DateTime.MinValue;
            if (value is DateTime)
                return (DateTime)value;

            return DateTime.MinValue;
        }

        private DateTimeOffset ExtractDateTimeOffset(object value)
        {
            if (value == null)
                return DateTimeOffset.MinValue;
            if (value is DateTimeOffset)
                return (DateTimeOffset)value;

            return DateTimeOffset.MinValue;
        }

        protected override void PropertyUpdatedOverride(string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);

            // Matched by name, so any change raised under the DateTimeFormat name invalidates the
            // shared formatter.
            if (propertyName == DateTimeColumn.DateTimeFormatPropertyName)
            {
                _formatter.InvalidateFormat();
            }
        }
    }
}
