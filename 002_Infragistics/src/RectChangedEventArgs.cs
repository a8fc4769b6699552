/*
 * Carries the previous and new rectangles of a bounds change, both fixed at construction.
 */
using System;
using Windows.Foundation;

namespace Infragistics
{
    public sealed class RectChangedEventArgs : EventArgs
    {
        public RectChangedEventArgs(Rect oldRect, Rect newRect)
        {
            OldRect = oldRect;
            NewRect = newRect;
        }

        public Rect OldRect { get; private set; }
        public Rect NewRect { get; private set; }
    }
}
