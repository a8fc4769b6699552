using Infragistics.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a common interface for an external grid used internally by the 
    /// implementation.
    /// </summary>
    /// <remarks>
    /// The purpose of this interface is to:
    /// <para></para>
    /// - Maintain the same code structure between Silvelright and WPF.
    /// - WPF note: WPF column collection can't be configured from the grid implementation since 
    /// it will be bundled with the public Grid class that is specified in a 'generic.xaml' and 
    /// thus will be a separate assembly from the implementation assembly that contains the grid 
    /// extensions code.
    /// </remarks>
    internal interface IExternalGrid
    {
        /// <summary>
        /// Called by the grid when the content / extension has significantly changed size 
        /// so that the external grid can invalidate /re-evaluate measurements on the outer area.
        /// </summary>
        void OnContentSizeChanged();

        IDataSource CreateLocalDataSource(object itemsSource);

        TextColumn CreateTextColumn(string key);
        NumericColumn CreateNumericColumn(string key);
        DateTimeColumn CreateDateTimeColumn(string key);
        ImageColumn CreateImageColumn(string key);
        TemplateColumn CreateTemplateColumn(string key);
    }
}
