namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a common 'simple' interface for the <see>TemplateColumn</see> class used for 
    /// internal engine support for column templating for party columns.
    /// </summary>
    /// <remarks>
    /// The reason for having this interface is to simplify and share significant amount of 
    /// logic (web and desktop) between TemplateHeaderColumn and TemplateColumn         
    /// The WPF XamTemplateColumn cannot be placed and implemented in the Grid.Implementation since 
    /// WPF extensions for the Grid are bundled with the public Grid class which is part of a 
    /// separate generic.xaml package (and assembly) and thus would introduce circular references 
    /// in the assemblies / packages.
    /// </remarks>
    internal interface IExternalTemplateColumn
    {
        /// <summary>
        /// Gets the style key for the csharp/vb template column or similar from the style application 
        /// to the <see>TemplateColumn</see> on the public API layer.
        /// </summary>
        /// <param name="defaultKey"></param>
        /// <param name="path"></param>
        /// <param name="grid"></param>
        /// <param name="resolvedValue"></param>
        /// <returns></returns>
        string ResolveStyleKey(string defaultKey, CellPath path, Grid grid, object resolvedValue);
        /// <summary>
        /// Raises the public <see>TemplateColumn</see>.RaiseCreateOrUpdate() method that is 
        /// analog to the public <see>XamTemplateColumn</see> method with the same name.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="cell"></param>
        void RaiseCreateOrUpdate(TemplateCellModel model, object cell);
    }
}
