using System;
using System.ComponentModel;

namespace Infragistics
{
    /// <summary>
    /// Hidden from editor member lists.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class FastItemsSourceEventArgs : EventArgs
    {
        /// <summary>
        /// Range form: the caller supplies the action and the span of items it affects.
        /// </summary>
        public FastItemsSourceEventArgs(FastItemsSourceEventAction action, int position, int count)
        {
            this.Action = action;
            this.Position = position;
            this.Count = count;
            this.PropertyName = null;
        }

        /// <summary>
        /// A property change is always the Change action on one item; the other constructor leaves
        /// PropertyName null.
        /// </summary>
        public FastItemsSourceEventArgs(int position, string propertyName)
        {
            this.Action = FastItemsSourceEventAction.Change;
            this.Position = position;
            this.Count = 1;
            this.PropertyName = propertyName;
        }
        public FastItemsSourceEventAction Action { get; private set; }
        public int Position { get; private set; }
        public int Count { get; private set; }
        public string PropertyName { get; private set; }
    }
}
