using System.Collections.Generic;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Event args for keys selected.
    /// </summary>
    public class GridSelectedKeysChangedEventArgs
    {
        private Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs _inner;

        internal GridSelectedKeysChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs inner)
        {
            _inner = inner;
        }

        /// <summary>
        /// Gets the keys that were added to the selected keys
        /// </summary>
        public IList<PrimaryKeyValue> AddedKeys => _inner.AddedKeys;

        /// <summary>
        /// Gets the keys that were removed from the selected keys
        /// </summary>
        public IList<PrimaryKeyValue> RemovedKeys => _inner.RemovedKeys;
    }
}
