/*
 * The encodings that an EncodingService looks up, raising CollectionChanged as entries come and go.
 */
using System.Collections.ObjectModel;

namespace Infragistics
{
	public class EncodingsCollection : ObservableCollection<IEncoding>
	{
	}
}
