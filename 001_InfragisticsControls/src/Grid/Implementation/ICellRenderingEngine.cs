using System;

#if WINDOWS_PHONE
    using System.Windows;
#endif

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents the low-level virtualizing engine responsible for containment 
    /// and presentation of all the cells of a grid in the UI.
    /// </summary>
    internal interface ICellRenderingEngine
    {
        /// <summary>
        /// Refreshes the UI based on the state of the recieved visual model.
        /// </summary>
        /// <param name="visualModel"></param>
        /// <param name="immediate">If true, forces the engine to do partial measuring (for purpose of 
        /// setting variable column widths) immediatelly, instead of doing it in an async manner. 
        /// </param>
        void Refresh(VisualModel visualModel, bool immediate);

        /// <summary>
        /// Notifies the engine that the state of its viewport has changed. It is up to the engine 
        /// to detect what has changed in hre viewport and refresh its cells accordingly.
        /// </summary>
        void ViewportChanged();

        /// <summary>
        /// Used by the dirty tracking engine to trigger visibility validation for 
        /// column headers stickied to the different parts of the viewport. The cell rendering 
        /// engine can potentially invalidate visibility positioning either during calculation of 
        /// the cell engine visiblity or later to correinspond to vertical validation part of the 
        /// viewport calculations.
        /// </summary>
        /// <param name="validateVisibility"></param>
        void InvalidateVisibility(Action validateVisibility);

        /// <summary>
        /// After initial layout passes are done to calculate visibility and column widths. 
        /// Used by the header elements to defer loading content.
        /// </summary>
        bool InitialRefreshFinished
        {
            get;
        }
    }
}
