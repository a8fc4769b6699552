using System;
using System.Runtime.CompilerServices;
using Windows.Foundation;

namespace Infragistics.Controls
{
    /// <summary>
    /// Provides information about the <see cref="Infragistics.Controls.XamGrid"/> cell.
    /// </summary> 
    [DontHide]
    public class GridCellEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the <see cref="Infragistics.Controls.Grid.Cell"/> of the <see cref="Infragistics.Controls.XamGrid"/>.
        /// </summary>
        public Infragistics.Controls.Grid.Cell Cell
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the data item of the record which is represented by the current cell.
        /// </summary>
        public Object ItemSource
        {
            get
            {
                return this.Cell.Record.DataItem;
            }
        }
        /// <summary>
        /// Gets the X offset, relative to the the control..
        /// </summary>
        public Double RelativeX { get; private set; }
        /// <summary>
        /// Gets the Y offset, relative to the the control..
        /// </summary>
        public Double RelativeY { get; private set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="GridCellEventArgs"/> class.
        /// </summary>
        /// <param name="cell">The <see cref="Infragistics.Controls.Grid.Cell"/> of the <see cref="XamGrid"/>.</param>
        /// <param name="mouseX">The X position of the pointer.</param>
        /// <param name="mouseY">The Y position of the pointer.</param>
        public GridCellEventArgs(Infragistics.Controls.Grid.Cell cell, int mouseX, int mouseY)
        {
            this.Cell = cell;

            this.RelativeX = mouseX - cell.ColumnInfo.LeftOffset - cell.ActualColumnWidth / 2.0 - (cell.Column.Grid.ActualColumnSpacing / 2.0 - 1);
            this.RelativeY = mouseY - cell.Row.ActualTop - cell.Row.ActualHeight / 2.0;            
        }

    }
}
