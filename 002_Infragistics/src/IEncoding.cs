/*
 * An entry of EncodingsCollection: the code page and the name that EncodingService looks it up by.
 * Entries are Encoding subclasses, which already have CodePage.
 */
namespace Infragistics
{
	public interface IEncoding
	{
		int CodePage { get; }

		/// <summary>
		/// The encoding's name, as Encoding.EncodingName gives it.
		/// </summary>
		string Name { get; }
	}
}
