using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Grid
{
    /// <summary>
    /// Supports the managing of grid cell specific actions.
    /// </summary>
    [DontHide]
    [ClientName("CellActionManager")]
    public interface ICellActionManager
    {
        #region Methods

        #region ClickCell
        /// <summary>
        /// Requests the execution of click actions on the associated cell.
        /// </summary>
        void ClickCell();
        #endregion // ClickCell
        #region PreviewPointerDownCell
        /// <summary>
        /// Requests the execution of preview pointer down actions on the associated cell.
        /// </summary>
        void PreviewPointerDownCell();
        #endregion // PreviewPointerDownCell
        #region PreviewPointerUpCell
        /// <summary>
        /// Requests the execution of preview pointer up actions on the associated cell.
        /// </summary>
        void PreviewPointerUpCell();
        #endregion // PreviewPointerUpCell
        #region PointerDownCell
        /// <summary>
        /// Requests the execution of pointer down actions on the associated cell.
        /// </summary>
        void PointerDownCell();
        #endregion // PointerDownCell
        #region PointerUpCell
        /// <summary>
        /// Requests the execution of pointer up actions on the associated cell.
        /// </summary>
        void PointerUpCell();
        #endregion // PointerUpCell

        #endregion // Methods

        #region Properties
        #region IsClickActionDesired
        /// <summary>
        /// Gets whether the action in response to a click on a cell is desired.
        /// When this property is false, the actions managed in response to a click on a cell will be skipped.
        /// </summary>
        bool IsClickActionDesired
        {
            get;
        }
        #endregion // IsClickActionDesired
        #region IsPreviewPointerDownActionDesired
        /// <summary>
        /// Gets whether a preview pointer down action is desired.
        /// </summary>
        bool IsPreviewPointerDownActionDesired
        {
            get;
        }
        #endregion // IsPreviewPointerDownActionDesired
        #region IsPreviewPointerUpActionDesired
        /// <summary>
        /// Gets whether a preview pointer up action is desired.
        /// </summary>
        bool IsPreviewPointerUpActionDesired
        {
            get;
        }
        #endregion // IsPreviewPointerUpActionDesired
        #region IsPointerDownActionDesired
        /// <summary>
        /// Gets whether a pointer down action is desired.
        /// </summary>
        bool IsPointerDownActionDesired
        {
            get;
        }
        #endregion // IsPointerDownActionDesired
        #region IsPointerUpActionDesired
        /// <summary>
        /// Gets whether a pointer up action is desired.
        /// </summary>
        bool IsPointerUpActionDesired
        {
            get;
        }
        #endregion // IsPointerUpActionDesired
        #endregion // Properties
    }
}
