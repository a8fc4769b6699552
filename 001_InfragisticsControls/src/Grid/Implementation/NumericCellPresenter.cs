/*
 * Formats a numeric cell model's value into text for a NumericCell, then lets
 * ContentCellModelHelper apply the shared styling. FormatCellValue builds a .NET custom numeric
 * format from the model's digit limits and grouping flag. It trims surplus whole digits and adds
 * the positive or negative prefix and suffix.
 */
using System;
using Windows.UI.Xaml;

using Infragistics.Controls.Grid;


using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

using Windows.UI;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class NumericCellPresenter : CellPresenterBase
    {
        public NumericCellPresenter(NumericCell cell)
            : base(cell)
        {
        }

        public NumericCell NumericCell
        {
            get
            {
                return (NumericCell)Cell;
            }
        }

        protected override FrameworkElement Content
        {
            get { return this.NumericCell.TextBlock; }
        }

        protected override void ModelUpdatedOverride(CellModel model)
        {
            base.ModelUpdatedOverride(model);
            NumericCellModel numericModel = (NumericCellModel)model;

            if (model.IsContentDirty)
            {
                // Either a new value or any dirty format setting rebuilds the text.
                if (model.IsDirty("NumericValue") || numericModel.IsFormatDirty())
                {
                    numericModel.RenderValue = FormatCellValue(numericModel);
                    this.NumericCell.TextBlock.Text = numericModel.RenderValue;
                }

                ContentCellModelHelper.PropertyMapper(numericModel, this.NumericCell.TextBlock, this.Cell);
            }
        }

        private string FormatCellValue(NumericCellModel model)
        {
            double value = model.NumericValue;

            double remainder = model.NumericValue;

            int maxIntegerDigits = 10;
            int maxFractionDigits = 10;
            int minFractionDigits = 0;

            string minIntegerStr = "0";
            // Whole digits are counted without the minus sign, which is stripped from negative
            // values.
            string wholePortion = Math.Truncate(value).ToString();

            if (value < 0)
            {
                wholePortion = wholePortion.Substring(1, wholePortion.Length - 1);
            }

            // A limit below 0 keeps the default of 10 integer digits. Negative fraction limits
            // become 0 and 10 below.
            if (model.MaxIntegerDigits > -1)
            {
                maxIntegerDigits = model.MaxIntegerDigits;
            }

            maxFractionDigits = model.MaxFractionDigits;
            minFractionDigits = model.MinFractionDigits;

            if (minFractionDigits < 0)
            {
                minFractionDigits = 0;
            }

            if (maxFractionDigits < 0)
            {
                maxFractionDigits = 10;
            }

            // Surplus whole digits are dropped from the left and the fraction is added back. With
            // a limit of 3, 12345.67 becomes 345.67 and -12345.67 becomes -345.67.
            if ((wholePortion.Length - 1) >= maxIntegerDigits)
            {
                wholePortion = wholePortion.Substring(wholePortion.Length - maxIntegerDigits, maxIntegerDigits);
                remainder = Double.Parse(wholePortion) + Math.Abs(value - Math.Truncate(value));

                if (value < 0)
                {
                    remainder = -remainder;
                }
            }
            else if (model.MinIntegerDigits > wholePortion.Length)
            {
                // Padding applies only when nothing was trimmed. For example, 7 with
                // MinIntegerDigits 3 gets the pattern 000 and shows as 007.
                minIntegerStr = new String('0', model.MinIntegerDigits);
            }

            // Min 2 and max 4 fraction digits give 0.00##, so 1.5 shows as 1.50 and 1.23456 as
            // 1.2346. A maximum below the minimum makes the String constructor throw.
            string fractionPart = new String('0', minFractionDigits);
            string addFractionPart = new String('#', (maxFractionDigits - minFractionDigits));
            string format = minIntegerStr + "." + fractionPart + addFractionPart;

            // A comma between digit placeholders turns on the culture's group separators. The
            // pattern becomes #,0.00##, or 0,00.00## for a padded 000, which still pads to three
            // digits.
            if (model.ShowGroupingSeparator)
            {
                if (minIntegerStr.Length > 1)
                {
                    format = minIntegerStr.Insert(1, ",") + "." + fractionPart + addFractionPart;
                }
                else
                {
                    format = "#," + minIntegerStr + "." + fractionPart + addFractionPart;
                }
            }

            string renderValue = remainder.ToString(format);
            
            // Negative text already carries its minus sign, so -5 with prefix ( and suffix )
            // renders as (-5). Zero takes the positive affixes.
            if (value >= 0)
            {
                if (!String.IsNullOrEmpty(model.PositivePrefix))
                {
                    renderValue = model.PositivePrefix + renderValue;
                }

                if (!String.IsNullOrEmpty(model.PositiveSuffix))
                {
                    renderValue += model.PositiveSuffix;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(model.NegativePrefix))
                {
                    renderValue = model.NegativePrefix + renderValue;
                }

                if (!String.IsNullOrEmpty(model.NegativeSuffix))
                {
                    renderValue += model.NegativeSuffix;
                }
            }

            return renderValue;
        }
    }
}
