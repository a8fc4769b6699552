using System.Collections.ObjectModel;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a collection of <see cref="ResponsiveState"/> objects.
    /// </summary>
    internal class ResponsiveStatesCollection : ObservableCollection<ResponsiveState>
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponsiveStatesCollection"/> class.
        /// </summary>
        public ResponsiveStatesCollection()
        {
        }
        #endregion // Constructor
    }
}
