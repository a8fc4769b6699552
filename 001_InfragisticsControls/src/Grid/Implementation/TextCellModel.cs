/*
 * Cell model for a text cell, holding the text and a format string, each raising a property change
 * only when the string contents differ. It offers name-based get and set and an export carrying
 * both strings.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TextCellModel : CellModel
    {
        #region NotifyPropertyChanged

        public const string TextValuePropertyName = "TextValue";
        public const string FormatStringPropertyName = "FormatString";
        #endregion
        /// <summary>
        /// Text starts as the empty string, while the format string starts null.
        /// </summary>
        string _textValue = "";
        public string TextValue
        {
            get
            {
                return _textValue;
            }
            set
            {
                string old = _textValue;
                _textValue = value;
                // String != compares by value, so re-assigning identical text raises nothing;
                // going from the initial empty string to null does raise a change.
                if (_textValue != old)
                    OnPropertyChanged(TextValuePropertyName, old, _textValue);
            }
        }


        /// <summary>
        /// Gets or sets the format string used to format the text.
        /// </summary>
        string _formatString;
        public string FormatString
        {
            get
            {
                return _formatString;
            }
            set
            {
                string old = _formatString;
                _formatString = value;
                if (_formatString != old)
                    OnPropertyChanged(FormatStringPropertyName, old, _formatString);
            }
        }
        public TextCellModel()
        {
        }

        /// <summary>
        /// The base class sees the name first; a non-string value for either name throws
        /// InvalidCastException, while null is accepted and stored.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);
            if (propertyName == TextValuePropertyName)
                TextValue = (string)value;
            if (propertyName == FormatStringPropertyName)
                FormatString = (string)value;
        }

        /// <summary>
        /// This class's own names are tested first, and anything else goes to the base.
        /// </summary>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == TextValuePropertyName)
                return TextValue;
            if (propertyName == FormatStringPropertyName)
                return FormatString;
            
            return base.GetPropertyValue(propertyName);

        }



        /// <summary>
        /// Creates a Model export representing the current object.
        /// </summary>
        /// <returns>An export representing this instance.</returns>
        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // Null means this is the most derived call, so a TextCellModelExport is created; the
            // base fills the shared fields, then the text and format string are copied on.
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.TextCellModelExport();
            export = base.CreateModelExport(export);

            Infragistics.Controls.Grid.ExportData.TextCellModelExport exp = (Infragistics.Controls.Grid.ExportData.TextCellModelExport)export;
            exp.TextValue = this.TextValue;
            exp.FormatString = this.FormatString;
            return exp;

        }


    }

}
