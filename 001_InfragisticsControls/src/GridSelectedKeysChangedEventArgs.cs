using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Infragistics.Controls
{
    /// <summary>
    /// Provides information about the GridSelectedKeysChanged event.
    /// </summary>
    [DontHide]
    public class GridSelectedKeysChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the CurrentSelectedRowKeys.
        /// </summary>
        public System.Collections.IList CurrentSelectedRowKeys
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the CurrentSelectedCellKeys.
        /// </summary>
        public System.Collections.IList CurrentSelectedCellKeys
        {
            get;
            private set;
        }
    }
}
