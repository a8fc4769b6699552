/*
 * The kind of change that FastItemsSourceEventArgs reports.
 */
namespace Infragistics
{
	public enum FastItemsSourceEventAction
	{
		/// <summary>Items or a property of an item changed in place.</summary>
		Change
	}
}
