/*
 * Cell model for a numeric cell: a double value plus formatting settings (prefix and suffix for
 * each sign, integer and fraction digit limits, grouping separator), each setter raising a
 * property change only when the value differs. SetPropertyValue and GetPropertyValue map the
 * property name constants onto these properties. IsFormatDirty reports whether any formatting
 * setting, as opposed to the value, is dirty. CreateModelExport fills an export object with the
 * value, and content is right-aligned by default.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class NumericCellModel : CellModel
    {
        #region NotifyPropertyChanged

        /// <summary>
        /// These names are passed to OnPropertyChanged and are the keys matched in
        /// SetPropertyValue, GetPropertyValue and IsFormatDirty, so a changed string must stay the
        /// same in every place.
        /// </summary>
        public const string NumericValuePropertyName = "NumericValue";
        public const string NegativePrefixPropertyName = "NegativePrefix";
        public const string PositivePrefixPropertyName = "PositivePrefix";
        public const string NegativeSuffixPropertyName = "NegativeSuffix";
        public const string PositiveSuffixPropertyName = "PositiveSuffix";
        public const string MaxFractionDigitsPropertyName = "MaxFractionDigits";
        public const string MinFractionDigitsPropertyName = "MinFractionDigits";
        public const string MinIntegerDigitsPropertyName = "MinIntegerDigits";
        public const string MaxIntegerDigitsPropertyName = "MaxIntegerDigits";
        public const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";
        #endregion

        /// <summary>
        /// Starts as NaN rather than zero, so a cell that never received a value differs from one
        /// holding 0; testing for it needs double.IsNaN, since NaN equals nothing, itself included.
        /// </summary>
        double _numericValue = double.NaN;

        /// <summary>
        /// Gets or sets the numeric value of the cell.
        /// </summary>
        public double NumericValue
        {
            get
            {
                return _numericValue;
            }
            set
            {
                double old = _numericValue;
                _numericValue = value;
                // Because NaN != NaN is true, assigning NaN while the value is already NaN still
                // raises a change; for other values, e.g. 3.5 assigned over 3.5, nothing is
                // raised.
                if (_numericValue != old)
                    OnPropertyChanged(NumericValuePropertyName, old, _numericValue);
            }
        }

        /// <summary>
        /// Gets or sets the prefix for a negative value.
        /// </summary>
        string _negativePrefix;
        /// <summary>
        /// Starts null, like NegativeSuffix and PositivePrefix, so reading it before any assignment
        /// returns null.
        /// </summary>
        public string NegativePrefix
        {
            get
            {
                return _negativePrefix;
            }
            set
            {
                string old = _negativePrefix;
                _negativePrefix = value;
                // String != compares contents, so only different text, or a switch between null
                // and text, raises a notification; the same holds for the other prefix and suffix
                // setters.
                if (_negativePrefix != old)
                    OnPropertyChanged(NegativePrefixPropertyName, old, _negativePrefix);
            }
        }

        /// <summary>
        /// Gets or sets the prefix for a positive value.
        /// </summary>
        string _positivePrefix;
        public string PositivePrefix
        {
            get
            {
                return _positivePrefix;
            }
            set
            {
                string old = _positivePrefix;
                _positivePrefix = value;
                if (_positivePrefix != old)
                    OnPropertyChanged(PositivePrefixPropertyName, old, _positivePrefix);
            }
        }

        /// <summary>
        /// Gets or sets the suffix for a negative value.
        /// </summary>
        string _negativeSuffix;
        public string NegativeSuffix
        {
            get
            {
                return _negativeSuffix;
            }
            set
            {
                string old = _negativeSuffix;
                _negativeSuffix = value;
                if (_negativeSuffix != old)
                    OnPropertyChanged(NegativeSuffixPropertyName, old, _negativeSuffix);
            }
        }

        /// <summary>
        /// Gets or sets the suffix for a positive value.
        /// </summary>
        string _positiveSuffix = "";
        /// <summary>
        /// Unlike the other prefix and suffix fields, which start null, this one starts as the
        /// empty string, so setting it to null counts as a change.
        /// </summary>
        public string PositiveSuffix
        {
            get
            {
                return _positiveSuffix;
            }
            set
            {
                string old = _positiveSuffix;
                _positiveSuffix = value;
                if (_positiveSuffix != old)
                    OnPropertyChanged(PositiveSuffixPropertyName, old, _positiveSuffix);
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of decimal digits.
        /// </summary>
        int _maxFractionDigits = 5;
        /// <summary>
        /// Starts at 5, while MinFractionDigits starts at 0, the default for an int field.
        /// </summary>
        public int MaxFractionDigits
        {
            get
            {
                return _maxFractionDigits;
            }
            set
            {
                int old = _maxFractionDigits;
                _maxFractionDigits = value;
                if (_maxFractionDigits != old)
                    OnPropertyChanged(MaxFractionDigitsPropertyName, old, _maxFractionDigits);
            }
        }

        /// <summary>
        /// Gets or sets the minimum number of decimal digits.
        /// </summary>
        int _minFractionDigits;
        public int MinFractionDigits
        {
            get
            {
                return _minFractionDigits;
            }
            set
            {
                int old = _minFractionDigits;
                _minFractionDigits = value;
                if (_minFractionDigits != old)
                    OnPropertyChanged(MinFractionDigitsPropertyName, old, _minFractionDigits);
            }
        }

        /// <summary>
        /// Gets or sets the minimum number of integer digits.
        /// </summary>
        int _minIntegerDigits=-1;
        /// <summary>
        /// Starts at -1, as does MaxIntegerDigits, while both fraction limits start at non-negative
        /// values.
        /// </summary>
        public int MinIntegerDigits
        {
            get
            {
                return _minIntegerDigits;
            }
            set
            {
                int old = _minIntegerDigits;
                _minIntegerDigits = value;
                if (_minIntegerDigits != old)
                    OnPropertyChanged(MinIntegerDigitsPropertyName, old, _minIntegerDigits);
            }
        }

        /// <summary>
        /// Gets or sets the maximum number of integer digits.
        /// </summary>
        int _maxIntegerDigits=-1;
        public int MaxIntegerDigits
        {
            get
            {
                return _maxIntegerDigits;
            }
            set
            {
                int old = _maxIntegerDigits;
                _maxIntegerDigits = value;
                if (_maxIntegerDigits != old)
                    OnPropertyChanged(MaxIntegerDigitsPropertyName, old, _maxIntegerDigits);
            }
        }

        bool _showGroupingSeparator;
        public bool ShowGroupingSeparator
        {
            get
            {
                return _showGroupingSeparator;
            }
            set
            {
                bool old = _showGroupingSeparator;
                _showGroupingSeparator = value;
                if (_showGroupingSeparator != old)
                    OnPropertyChanged(ShowGroupingSeparatorPropertyName, old, _showGroupingSeparator);
            }
        }
        /// <summary>
        /// Sets only the initial alignment to Right; it can be changed afterwards like any other
        /// property.
        /// </summary>
        public NumericCellModel()
        {
            this.HorizontalAlignment = CellContentHorizontalAlignment.Right;
        }




        /// <summary>
        /// Returns true when any of the nine formatting properties is dirty according to the base
        /// IsDirty; NumericValue is not checked, so a change to the value alone leaves this false.
        /// </summary>
        internal bool IsFormatDirty()
        {
            if (this.IsDirty(NumericCellModel.MinFractionDigitsPropertyName) || this.IsDirty(NumericCellModel.MaxFractionDigitsPropertyName) 
                || this.IsDirty(NumericCellModel.MinIntegerDigitsPropertyName) || this.IsDirty(NumericCellModel.MaxIntegerDigitsPropertyName)
                || this.IsDirty(NumericCellModel.PositiveSuffixPropertyName) || this.IsDirty(NumericCellModel.NegativeSuffixPropertyName)
                || this.IsDirty(NumericCellModel.PositivePrefixPropertyName) || this.IsDirty(NumericCellModel.NegativePrefixPropertyName)
                || this.IsDirty(NumericCellModel.ShowGroupingSeparatorPropertyName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The base class sees the name first. Each check below is independent (no else), and the
        /// matching one casts and assigns through the property so change notifications fire.
        /// Unboxing needs the exact type: a boxed int passed for NumericValue, or null for any int,
        /// double or bool property, throws instead of converting.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);
            if (propertyName == NumericValuePropertyName)
                this.NumericValue = (double)value;
            if (propertyName == NegativePrefixPropertyName)
                NegativePrefix = (string)value;
            if (propertyName == PositivePrefixPropertyName)
                PositivePrefix = (string)value;
            if (propertyName == NegativeSuffixPropertyName)
                NegativeSuffix = (string)value;
            if (propertyName == PositiveSuffixPropertyName)
                PositiveSuffix = (string)value;
            if (propertyName == MinFractionDigitsPropertyName)
                MinFractionDigits = (int)value;
            if (propertyName == MaxFractionDigitsPropertyName)
                MaxFractionDigits = (int)value; 
            if (propertyName == MaxIntegerDigitsPropertyName)
                MaxIntegerDigits = (int)value;
            if (propertyName == MinIntegerDigitsPropertyName)
                MinIntegerDigits = (int)value;
            if (propertyName == ShowGroupingSeparatorPropertyName)
                ShowGroupingSeparator = (bool)value;

        }
        /// <summary>
        /// Names defined here are checked before the base is consulted, so an unknown name falls
        /// through to base.GetPropertyValue; value-typed results come back boxed.
        /// </summary>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == NumericValuePropertyName)
                return this.NumericValue;
            if (propertyName == NegativePrefixPropertyName)
                return this.NegativePrefix;
            if (propertyName == PositivePrefixPropertyName)
                return this.PositivePrefix;
            if (propertyName == NegativeSuffixPropertyName)
                return this.NegativeSuffix;
            if (propertyName == PositiveSuffixPropertyName)
                return this.PositiveSuffix;


            if (propertyName == MinFractionDigitsPropertyName)
                return MinFractionDigits;
            if (propertyName == MaxFractionDigitsPropertyName)
                return MaxFractionDigits;
            if (propertyName == MaxIntegerDigitsPropertyName)
                return MaxIntegerDigits;
            if (propertyName == MinIntegerDigitsPropertyName)
                return MinIntegerDigits;
            if (propertyName == ShowGroupingSeparatorPropertyName)
                return ShowGroupingSeparator;

            return base.GetPropertyValue(propertyName);

        }




        /// <summary>
        /// Creates a Model export representing the current object.
        /// </summary>
        /// <returns>An export representing this instance.</returns>
        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // Null means no more derived model created an export, so a NumericCellModelExport is
            // created here and the base fills its shared cell fields first.
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.NumericCellModelExport();
            
            export = base.CreateModelExport(export);

            // The cast throws InvalidCastException if a caller passed an export that is not a
            // NumericCellModelExport; only NumericValue is copied onto it here.
            Infragistics.Controls.Grid.ExportData.NumericCellModelExport exp = (Infragistics.Controls.Grid.ExportData.NumericCellModelExport)export;
            exp.NumericValue = this.NumericValue;
            return exp;

        }


    }

}
