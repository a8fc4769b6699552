using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Infragistics.Controls
{
    public partial class Column : DefinitionBase
    {
        // Holds the name of the wrapper property currently being written, so that the matching
        // change notification coming back from the implementation object is ignored.
        internal string ColumnCurrentlyWritingPropertyName { get; set; }

        // This method gets called by the constructor of the class to link the wrapper with its implementation and header.
        void OnCreateColumn()
        {
            Implementation.ExternalObject = this;

            this.Header = new TextHeader((Grid.Implementation.TextHeader)Implementation.Header);
            Implementation.Header.ExternalObject = this.Header;
        }
    }
}
