/*
 * Holds one column's layout: index, key, unique id, fixed position, pixel width, and both a pixel
 * offset and a fractional offset. The fractional offset is counted in slots of ActualWidth plus
 * the model's ColumnSpacing.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ColumnInfo
    {
        public ColumnInfo()
        {
            LeftOffset = 0.0;
            LeftPercentOffset = 0.0;
            TopOffset = 0.0;
        }
        public int Index
        {
            get;
            set;
        }
        internal ColumnWidth Width
        {
            get;
            set;
        }
        public int ActualWidth
        {
            get;
            set;
        }
        public String Key
        {
            get;
            set;
        }
        public long UniqueID
        {
            get;
            set;
        }
        public FixedCellPositions Position
        {
            get;
            set;
        }

        public double LeftOffset
        {
            get;
            set;
        }
        public double TopOffset
        {
            get;
            set;
        }
        public double LeftPercentOffset
        {
            get;
            set;
        }

        /// <summary>
        /// Outside the Moving state, a fractional offset above 0 and below 1 is dropped, and one of
        /// 1 or more loses one slot; negative values pass through. Example with ActualWidth 100,
        /// ColumnSpacing 10, LeftOffset 5 and LeftPercentOffset 1.5: not moving gives 5 + 0.5 * 110
        /// = 60, while moving gives 5 + 1.5 * 110 = 170.
        /// </summary>
        public double GetResolvedLeftOffset(VisualModel model)
        {
            double percentOffset = LeftPercentOffset;
            if (State != ColumnStates.Moving)
            {
                if (percentOffset > 0 && percentOffset < 1)
                {
                    percentOffset = 0.0;
                }

                if (percentOffset >= 1)
                {
                    percentOffset -= 1;
                }
            }

            return LeftOffset + percentOffset * (ActualWidth + model.ColumnSpacing);
        }

        /// <summary>
        /// Uses the raw fractional offset in every state and returns a magnitude capped at one
        /// slot. For example, LeftPercentOffset -1.5 with width 100 and spacing 10 gives 165, then
        /// 110.
        /// </summary>
        public double GetShiftAmount(VisualModel model)
        {
            var value = Math.Abs(LeftOffset + (LeftPercentOffset * (ActualWidth + model.ColumnSpacing)));

            if (value < -1 * (ActualWidth + model.ColumnSpacing))
            {
                value = -1 * (ActualWidth + model.ColumnSpacing);
            }
            if (value > ActualWidth + model.ColumnSpacing)
            {
                value = ActualWidth + model.ColumnSpacing;
            }
            return value;
        }
        public ColumnStates State
        {
            get;
            set;
        }
    }
}
