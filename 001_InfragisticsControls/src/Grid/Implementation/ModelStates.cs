namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Defines states in the lifecycle of a Model.
    /// </summary>
    internal enum ModelStates
    {
        /// <summary>
        /// The model was just created and is not yet ready to be shown.
        /// </summary>
        New,

        /// <summary>
        /// The model has been used in the past, is being recycled to be
        /// used again, and is not yet ready to be shown.
        /// </summary>
        Recycled,

        /// <summary>
        /// The model is ready to be shown and has its data properly set
        /// and can be visualized.
        /// </summary>
        Inview
    }
}
