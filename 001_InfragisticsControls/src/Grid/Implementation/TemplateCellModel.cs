/*
 * Cell model holding an arbitrary object Value, with name-based property access and an export that
 * carries the value; TemplateHeaderCellModel builds on it.
 */
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class TemplateCellModel : CellModel
    {
        #region NotifyPropertyChanged


        public const string ValuePropertyName = "Value";
        private object _value;

        #endregion
        public object Value
        {
            get { return _value; }
            set
            {
                object old = _value;
                _value = value;
                // Objects are compared by reference here, so assigning a separately boxed equal
                // value, e.g. 5 over a different boxed 5, still raises a change, while
                // re-assigning the same instance does not.
                if (_value != old)
                    OnPropertyChanged(ValuePropertyName, old, _value);
            }
        }

        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);
            // No cast is needed since Value is an object, so any value, null included, is
            // accepted; the base sees the name first.
            if (propertyName == ValuePropertyName)
                this.Value = value;
        }

        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == ValuePropertyName)
                return this.Value;
            return base.GetPropertyValue(propertyName);
        }

        /// <summary>
        /// Creates a Model export representing the current object.
        /// </summary>
        /// <returns>An export representing this instance.</returns>
        public override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            if (export == null)
                export = new Infragistics.Controls.Grid.ExportData.TemplateCellModelExport();
            export = base.CreateModelExport(export);

            Infragistics.Controls.Grid.ExportData.TemplateCellModelExport exp = (Infragistics.Controls.Grid.ExportData.TemplateCellModelExport)export;
            exp.Value = this.Value;
            return exp;

        }


    }

}
