using Windows.UI.Xaml;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Represents the collection of selected items.
    /// </summary>
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class GridSelectedItemsCollection : SyncableObservableCollection<object>
    {
    }
}
