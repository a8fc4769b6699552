/*
 * Checks EncodingService lookups by code page and by name against whichever EncodingsCollection is
 * assigned, the messages it throws when nothing matches, and that EncodingsChanged reports only
 * changes to the currently assigned collection. Ascii and Utf16 adapt framework encodings to
 * IEncoding by exposing EncodingName as Name.
 */
using System.Text;
using Infragistics;
using Xunit;

public class EncodingTests
{
    class Ascii : ASCIIEncoding, IEncoding
    {
        public string Name { get { return EncodingName; } }
    }

    class Utf16 : UnicodeEncoding, IEncoding
    {
        public string Name { get { return EncodingName; } }
    }

    [Fact]
    public void EncodingsAreFoundByCodePageAndByName()
    {
        var service = new EncodingService();
        // Before any collection is assigned, a code-page lookup returns null instead of throwing.
        Assert.Null(service.GetEncoding(20127));
        service.Encodings = new EncodingsCollection { new Ascii(), new Utf16() };

        Assert.IsType<Utf16>(service.GetEncoding(1200));
        Assert.IsType<Ascii>(service.GetEncoding(new Ascii().EncodingName));
        // A name that no loaded encoding has still resolves, here to the framework's own UTF-8
        // instance.
        Assert.Equal(Encoding.UTF8, service.GetEncoding("UTF-8"));
        var missing = Assert.Throws<ArgumentException>(() => service.GetEncoding(437));
        Assert.Equal("No loaded encoding has the code page 437.", missing.Message);
        Assert.Contains("name Latin", Assert.Throws<ArgumentException>(() => service.GetEncoding("Latin")).Message);

        service.Encodings = new EncodingsCollection();
        // An empty collection throws a different message from one that only lacks the requested
        // code page.
        Assert.Equal("No encodings are loaded.", Assert.Throws<ArgumentException>(() => service.GetEncoding(1200)).Message);
    }

    [Fact]
    public void OnlyTheCurrentCollectionReportsChanges()
    {
        var service = new EncodingService();
        var changes = new List<EncodingsChangedEventArgs>();
        service.EncodingsChanged += (s, e) => changes.Add(e);
        var first = new EncodingsCollection();
        service.Encodings = first;
        first.Add(new Ascii());
        service.Encodings = new EncodingsCollection();
        first.Add(new Utf16());
        service.Encodings.Add(new Utf16());

        // Only the two adds to the assigned collection are reported; assigning a collection and
        // adding to the replaced one raise nothing.
        Assert.Equal(2, changes.Count);
        Assert.Null(changes[1].OldValue);
        Assert.IsType<Utf16>(Assert.Single(changes[1].NewValue));
    }
}
