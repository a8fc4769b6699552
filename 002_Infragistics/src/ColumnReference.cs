/*
 * Pairs an IFastItemColumnInternal with a settable reference count that starts at zero.
 */
namespace Infragistics
{
    internal class ColumnReference
    {
        public IFastItemColumnInternal FastItemColumn;
        public ColumnReference(IFastItemColumnInternal fastItemColumn)
        {
            FastItemColumn = fastItemColumn;
            References = 0;
        }
        public int References { get; set; }
    }
}
