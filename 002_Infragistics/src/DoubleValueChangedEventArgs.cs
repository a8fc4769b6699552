/*
 * Carries the old and new double of a value change; both are fixed by the constructor and
 * read-only afterwards.
 */
using System;

namespace Infragistics
{
    public sealed class DoubleValueChangedEventArgs : EventArgs
    {
        public DoubleValueChangedEventArgs(double oldValue, double newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double OldValue { get; private set; }
        public double NewValue { get; private set; }
    }
}
