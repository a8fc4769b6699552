/*
 * Pairs an IFastItemsSource with a reference count that starts at zero; both are public fields, so
 * any holder can read or change them directly.
 */
namespace Infragistics
{
	/// <summary>
	/// This is a wrapper class for <see cref="IFastItemsSource"/>.
	/// </summary>
	public class FastItemsSourceReference
	{
		/// <summary>
		/// The IFastItemsSource instance.
		/// </summary>
		public IFastItemsSource FastItemsSource;

		/// <summary>
		/// The number of references retrieved.
		/// </summary>
		public int References;

		/// <summary>
		/// Instantiates the class.
		/// </summary>
		/// <param name="source"></param>
		public FastItemsSourceReference(IFastItemsSource source)
		{
			FastItemsSource = source;
			// Zero is already the field default, so this assignment only makes the starting count
			// explicit.
			References = 0;
		}
	}
}
