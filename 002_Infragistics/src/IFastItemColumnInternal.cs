/*
 * A column of values read from a fast items source, as ColumnReference holds it.
 */
namespace Infragistics
{
	internal interface IFastItemColumnInternal
	{
	}
}
