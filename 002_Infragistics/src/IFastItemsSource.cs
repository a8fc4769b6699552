/*
 * An items source that FastItemsSourceReference counts references to.
 */
namespace Infragistics
{
	public interface IFastItemsSource
	{
	}
}
