
namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents an object that can manage viewport position based on scrolling requests.
    /// </summary>
    internal interface IViewportManager
    {
        /// <summary>
        /// Moves the physical viewport to the specified cell coordinates.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        void MoveViewportTo( int x, int y );
    }
}
