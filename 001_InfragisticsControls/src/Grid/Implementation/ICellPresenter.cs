using Infragistics.Controls.DataSource;
#if !WINDOWS_UWP
#if NETFX_CORE
#else
#endif
#endif

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represented the object that visualizes a cell model in a cell render.
    /// </summary>
    /// <remarks>
    /// This interface is used by <see>ICellRenderingEngine</see> to create and visualize cells 
    /// in the UI.
    /// </remarks>
    internal interface ICellPresenter
    {
        /// <summary>
        /// Called when the underlying model for the presenter has updated. This method is called 
        /// by <see>ICellRenderingEngine</see> when it refreshes visual models, and can optionally 
        /// be used to update values in the visualized cells.
        /// </summary>
        /// <param name="model"></param>
        void ModelUpdated(CellModel model);

        /// <summary>
        /// Gets the native element that is being visualized by the presenter. This may 
        /// be a Panel in which child elements are created by the presenter implementation 
        /// or it may be an element that is used in an outer template. If the presenter 
        /// implementation needs or wants to create child elements it should use the framework 
        /// specific received <see>ICellPanel</see> type as its descendent.
        /// </summary>
        INativeCell NativeCell
        {
            get;
        }
    }
}
