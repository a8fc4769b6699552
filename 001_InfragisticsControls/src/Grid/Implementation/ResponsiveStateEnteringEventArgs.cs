using System;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Contains information about an <see cref="ResponsiveState"/> that is about to enter.
    /// </summary>
    internal class ResponsiveStateEnteringEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponsiveStateEnteringEventArgs"/> class.
        /// </summary>
        public ResponsiveStateEnteringEventArgs()
        {
        }
        #endregion // Constructor
    }
}
