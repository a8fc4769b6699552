/*
 * Sums spacer widths over a list of spacers, optionally filtered by star flag, side or owning
 * column. Each method is a single pass over the list and returns 0 when the list is empty.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridColumnSpacerCollection : List<GridColumnSpacer>
	{
        public double GetActualWidth()
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                w += this[i].ActualWidth;
            }

            return w;
        }

        /// <summary>
        /// The star and non-star sums always add up to GetActualWidth, since every spacer falls
        /// into exactly one of them.
        /// </summary>
        public double GetStarActualWidth()
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                if (this[i].IsStar)
                {
                    w += this[i].ActualWidth;
                }
            }

            return w;
        }

        public double GetNonStarActualWidth()
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                if (!this[i].IsStar)
                {
                    w += this[i].ActualWidth;
                }
            }

            return w;
        }

        /// <summary>
        /// Adds StartWidth only for spacers whose ActualWidth is above zero, so collapsed spacers
        /// do not count: spacers (actual 0, start 20) and (actual 5, start 10) give 10.
        /// </summary>
        public double GetStartWidth()
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                if (this[i].ActualWidth > 0)
                {
                    w += this[i].StartWidth;
                }
            }

            return w;
        }

        /// <summary>
        /// Sums left-side spacers, meaning IsRight is false, skipping any owned by ignoreColumn:
        /// left spacers of width 4 (column 1) and 6 (column 2) with ignoreColumn 2 give 4.
        /// </summary>
        public double GetLeftActualWidth(long ignoreColumn)
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                if (!this[i].IsRight && this[i].OwningColumnId != ignoreColumn)
                {
                    w += this[i].ActualWidth;
                }
            }

            return w;
        }

        /// <summary>
        /// Mirrors GetLeftActualWidth for right-side spacers; an ignoreColumn that no spacer owns
        /// sums every right spacer.
        /// </summary>
        public double GetRightActualWidth(long ignoreColumn)
        {
            int count = Count;

            double w = 0;

            for (int i = 0; i < count; i++)
            {
                if (this[i].IsRight && this[i].OwningColumnId != ignoreColumn)
                {
                    w += this[i].ActualWidth;
                }
            }

            return w;
        }
    }
}
