using System;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Contains information about an <see cref="ResponsiveState"/> that has exited.
    /// </summary>
    internal class ResponsiveStateExitedEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponsiveStateExitedEventArgs"/> class.
        /// </summary>
        public ResponsiveStateExitedEventArgs()
        {
        }
        #endregion // Constructor
    }
}
