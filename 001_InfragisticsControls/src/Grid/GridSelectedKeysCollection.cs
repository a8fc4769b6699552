using Windows.UI.Xaml;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Represents the collection of selected keys.
    /// </summary>
    /// <seealso cref="PrimaryKeyValue" />
    [System.Runtime.CompilerServices.DontHideAttribute]
    public class GridSelectedKeysCollection : SyncableObservableCollection<PrimaryKeyValue>
    {
    }
}
