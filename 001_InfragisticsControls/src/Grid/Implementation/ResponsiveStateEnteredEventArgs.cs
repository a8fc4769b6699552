using System;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Contains information about an <see cref="ResponsiveState"/> that has entered.
    /// </summary>
    internal class ResponsiveStateEnteredEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponsiveStateEnteredEventArgs"/> class.
        /// </summary>
        public ResponsiveStateEnteredEventArgs()
        {
        }
        #endregion // Constructor
    }
}
