/*
 * A pool whose active items are reached by index, creating or reusing items to reach it.
 */
namespace Infragistics
{
	public interface IIndexedPool<T>
	{
		T this[int index] { get; }
	}
}
