/*
 * Coordinates a grid's data source, columns, layout, scrolling, selection and animations by
 * routing every change through a few shared paths. Property setters call OnPropertyChanged, which
 * raises PropertyChanged and then lets PropertyUpdatedOverride rewire the data source, primary
 * key, requested properties or layout. Column collection changes attach or detach handlers, update
 * the SpatialEngine and decide whether a showing, hiding, moving or exchanging animation runs.
 * Almost every path ends in RefreshLayout or RefreshPosition, which hand the shared VisualModel to
 * the rendering engine. SelectedItems and SelectedKeys mirror each other through two listeners,
 * and a flag stops each listener from echoing the other's writes. RenderingEngine, ExternalGrid,
 * TickProvider and ViewportManager must be assigned before layout, animation, effects or scrolling
 * run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Windows.UI.Xaml.Controls;
using System.Runtime.CompilerServices;
using Windows.UI.Xaml;
using Infragistics.Controls.Grid.ExportData;
using Infragistics.Controls.DataSource;
using Windows.UI.Xaml.Media;
using Windows.Foundation;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Main class for providing all the logic for the grid implementation. 
    /// </summary>
    [MainWidgetAttribute("XamDataGrid")]
    internal class Grid : INotifyPropertyChanged
    {
        /// <summary>
        /// Marker indices for rows and columns that are not data: all are negative, which
        /// RowsAreVisible treats as outside the data rows. HeaderSectionIndex and HeaderRowIndex
        /// share the value -100.
        /// </summary>
        public const int HeaderSectionIndex = -100;
        public const int HeaderRowIndex = -100;
        public const int SectionHeaderRowIndex = -200;
        public const int SectionFooterRowIndex = -201;
        public const int RowSeparatorColumnIndex = -300;

        internal object ExternalObject { get; set; }

        internal IPropertySetter PropertySetter { get; set; }

        IExternalGrid _externalGrid;

        /// <summary>
        /// Replacing the external grid also makes it the column factory of the column controller,
        /// so columns it creates later come from the new object. The controller is built in the
        /// constructor, so the null check only matters if ColumnController has been set to null.
        /// </summary>
        internal IExternalGrid ExternalGrid
        {
            get { return _externalGrid; }
            set 
            {
                _externalGrid = value;
                if (ColumnController != null)
                {
                    ColumnController.ColumnFactory = _externalGrid;
                }
            }
        }

        #region ColumnExchangingAnimationEvents
        /// <summary>
        /// Occurs when the column exchanging animation completes.
        /// </summary>
        public event EventHandler<EventArgs> ColumnExchangingAnimationCompleted;

        /// <summary>
        /// Occurs when the column exchanging animation is canceled.
        /// </summary>
        public event EventHandler<EventArgs> ColumnExchangingAnimationCanceled;

        /// <summary>
        /// All the column animation events follow this pattern. The sender is the column's
        /// ExternalObject, not the internal Column, and handlers get an empty EventArgs. Nothing is
        /// raised when no handler is attached.
        /// </summary>
        internal void OnColumnExchangingAnimationCompleted(Column column)
        {
            if (ColumnExchangingAnimationCompleted != null)
            {
                ColumnExchangingAnimationCompleted(column.ExternalObject, new EventArgs());
            }
        }

        internal void OnColumnExchangingAnimationCanceled(Column column)
        {
            if (ColumnExchangingAnimationCanceled != null)
            {
                ColumnExchangingAnimationCanceled(column.ExternalObject, new EventArgs());
            }
        }
        #endregion

        #region ColumnShowingAnimationEvents
        /// <summary>
        /// Occurs when the column showing animation completes.
        /// </summary>
        public event EventHandler<EventArgs> ColumnShowingAnimationCompleted;

        /// <summary>
        /// Occurs when the column showing animation is canceled.
        /// </summary>
        public event EventHandler<EventArgs> ColumnShowingAnimationCanceled;

        internal void OnColumnShowingAnimationCompleted(Column column)
        {
            if (ColumnShowingAnimationCompleted != null)
            {
                ColumnShowingAnimationCompleted(column.ExternalObject, new EventArgs());
            }
        }

        internal void OnColumnShowingAnimationCanceled(Column column)
        {
            if (ColumnShowingAnimationCanceled != null)
            {
                ColumnShowingAnimationCanceled(column.ExternalObject, new EventArgs());
            }
        }


        #endregion

        #region ColumnMovingAnimationEvents
        /// <summary>
        /// Occurs when the column moving animation completes.
        /// </summary>
        public event EventHandler<EventArgs> ColumnMovingAnimationCompleted;

        /// <summary>
        /// Occurs when the column moving animation is canceled.
        /// </summary>
        public event EventHandler<EventArgs> ColumnMovingAnimationCanceled;

        internal void OnColumnMovingAnimationCompleted(Column column)
        {
            if (ColumnMovingAnimationCompleted != null)
            {
                ColumnMovingAnimationCompleted(column.ExternalObject, new EventArgs());
            }
        }

        internal void OnColumnMovingAnimationCanceled(Column column)
        {
            if (ColumnMovingAnimationCanceled != null)
            {
                ColumnMovingAnimationCanceled(column.ExternalObject, new EventArgs());
            }
        }
        #endregion

        #region ColumnHidingAnimationEvents
        /// <summary>
        /// Occurs when the column hiding animation completes.
        /// </summary>
        public event EventHandler<EventArgs> ColumnHidingAnimationCompleted;

        /// <summary>
        /// Occurs when the column hiding animation is canceled.
        /// </summary>
        public event EventHandler<EventArgs> ColumnHidingAnimationCanceled;

        internal void OnColumnHidingAnimationCompleted(Column column)
        {
            if (ColumnHidingAnimationCompleted != null)
            {
                ColumnHidingAnimationCompleted(column.ExternalObject, new EventArgs());
            }
        }

        internal void OnColumnHidingAnimationCanceled(Column column)
        {
            if (ColumnHidingAnimationCanceled != null)
            {
                ColumnHidingAnimationCanceled(column.ExternalObject, new EventArgs());
            }
        }


        #endregion

        /// <summary>
        /// Occurs when the cell is preparing for a pointer down event.
        /// <para>This will occur before the pointer down event.</para>
        /// <para>Use this event to create a cleaner flow by pre-empting an event before it actually occurs.</para>
        /// <para>Example: you want to be able to change the selected column before a pointer down event in the header</para>
        /// </summary>
        public event GridCellEventHandler CellPreviewPointerDown;

        /// <summary>
        /// The pointer events pass the CellModel both as sender and inside the arguments, together
        /// with this grid, so handlers can reach the grid without holding their own reference to
        /// it.
        /// </summary>
        internal void OnCellPreviewPointerDown(CellModel model)
        {
            if (CellPreviewPointerDown != null)
            {
                CellPreviewPointerDown(model, new GridCellEventArgs { CellModel = model, Grid = this });
            }
        }

        /// <summary>
        /// Occurs when a cell has just a pointer up event.
        /// <para>This will occur before the pointer up event.</para>
        /// <para>Use this event to create a cleaner flow by pre-empting an event before it actually occurs.</para>
        /// <para>Example: you want to be able to change the selected column before a pointer down event in the header</para>
        /// </summary>
        public event GridCellEventHandler CellPreviewPointerUp;

        internal void OnCellPreviewPointerUp(CellModel model)
        {
            if (CellPreviewPointerUp != null)
            {
                CellPreviewPointerUp(model, new GridCellEventArgs { CellModel = model, Grid = this });
            }
        }

        /// <summary>
        /// Occurs when a pointer down action has occured on the cell.
        /// </summary>
        public event GridCellEventHandler CellPointerDown;

        internal void OnCellPointerDown(CellModel model)
        {
            if (CellPointerDown != null)
            {
                CellPointerDown(model, new GridCellEventArgs { CellModel = model, Grid = this });
            }
        }

        /// <summary>
        /// Occurs when a pointer up action has occured on the cell.
        /// </summary>
        public event GridCellEventHandler CellPointerUp;

        internal void OnCellPointerUp(CellModel model)
        {
            if (CellPointerUp != null)
            {
                CellPointerUp(model, new GridCellEventArgs { CellModel = model, Grid = this });
            }
        }

        /// <summary>
        /// Occurs when a cell has pointer over and up event.
        /// <para>Note: Pointer down and up may not occur on the same cell.</para>
        /// </summary>
        public event GridCellEventHandler CellClicked;

        /// <summary>
        /// Selection is toggled before CellClicked is raised, so handlers already see the new
        /// selected state of the clicked cell's row.
        /// </summary>
        internal void OnCellClicked(CellModel model)
        {
            SelectionManager.ToggleSelection(model);
            if (CellClicked != null)
            {
                CellClicked(model, new GridCellEventArgs { CellModel = model, Grid = this });
            }
        }

        #region Members

        /// <summary>
        /// The row height starts as 48 device-independent units converted to pixels. UWP lays out
        /// in view pixels, so the conversion only rounds and the result is 48.
        /// </summary>
        int _rowHeight = (int) DeviceUtils.ToPixelUnits(48);

        /// <summary>
        /// Modules related to providing infrastructural logic.
        /// </summary>
        GridAnimationManager _animationManager = new GridAnimationManager();

        GridLayerController _gridLayerController = new GridLayerController();

        SpatialEngine _spatialEngine = new SpatialEngine();

        SectionHeader _sectionHeader = new SectionHeader();
        SectionFooter _sectionFooter = new SectionFooter();
        RowSeparator _rowSeparator = new RowSeparator();

        VisibilityEngine _visibilityEngine = new VisibilityEngine();

        /// <summary>
        /// <para> -----------Grid Styling Section</para>
        /// </summary>

        ColumnWidth _defaultColumnWidth = ColumnWidth.Default;

        /// <summary>
        /// The column header band starts at 64 units in pixels. Section headers and footers, row
        /// spacing and column spacing start at zero, so by default none of them takes any space.
        /// </summary>
        int _headerHeight = (int) DeviceUtils.ToPixelUnits(64);
        int _sectionHeaderHeight = (int) DeviceUtils.ToPixelUnits(0);
        int _sectionFooterHeight = (int)DeviceUtils.ToPixelUnits(0);
        int _rowSpacingHeight = (int)DeviceUtils.ToPixelUnits(0);
        int _columnSpacingWidth = (int)DeviceUtils.ToPixelUnits(0);
         
        bool _autoGenerateColumns = true;
        /// <summary>
        /// Separators between rows start one unit tall. Changing the height through the property
        /// triggers a layout refresh when rows are visible.
        /// </summary>
        int _rowSeparatorHeight = (int)DeviceUtils.ToPixelUnits(1);
        bool _isPlaceholderRenderingEnabled = true;

        public const string RowSeparatorPropertyName = "RowSeparator";
        public const string DataSourceDesiredPropertiesPropertyName = "DataSourceDesiredProperties";

        public const string RowHeightPropertyName = "RowHeight";
        public const string DefaultColumnWidthPropertyName = "DefaultColumnWidth";
        public const string HeaderHeightPropertyName = "HeaderHeight";
        public const string SectionHeaderHeightPropertyName = "SectionHeaderHeight";
        public const string ItemSourcePropertyName = "ItemsSource";
        public const string SectionFooterHeightPropertyName = "SectionFooterHeight";
        public const string RowSpacingHeightPropertyName = "RowSpacingHeight";
        public const string ColumnSpacingWidthPropertyName = "ColumnSpacingWidth";
        public const string AllowsMultipleSelectionPropertyName = "AllowsMultipleSelection";
        public const string AutoGenerateColumnsPropertyName = "AutoGenerateColumns";
        public const string RowSeparatorHeightPropertyName = "RowSeparatorHeight";
        public const string IsPlaceholderRenderingEnabledPropertyName = "IsPlaceholderRenderingEnabled";

        internal const string ColumnAddingAnimationModePropertyName = "ColumnAddingAnimationMode";
        internal const string ColumnPropertyUpdatingAnimationModePropertyName = "ColumnPropertyUpdatingAnimationMode";
        ColumnPropertyUpdatingAnimationMode _columnPropertyUpdatingAnimationMode = ColumnPropertyUpdatingAnimationMode.Auto;

        internal const string CellDataLoadedAnimationModePropertyName = "CellDataLoadedAnimationMode";
        CellDataLoadedAnimationMode _cellDataLoadedAnimationMode = CellDataLoadedAnimationMode.Auto;

        internal const string RowSelectionAnimationModePropertyName = "RowSelectionAnimationMode";
        RowSelectionAnimationMode _rowSelectionAnimationMode = RowSelectionAnimationMode.Auto;

        public const string ColumnAnimationSettingsPropertyName = "ColumnAnimationSettings";
        public const string AnimationSettingsPropertyName = "AnimationSettings";

        internal const string ColumnShowingAnimationModePropertyName = "ColumnShowingAnimationMode";
        internal const string ColumnMovingAnimationModePropertyName = "ColumnMovingAnimationMode";
        internal const string ColumnHidingAnimationModePropertyName = "ColumnHidingAnimationMode";
        internal const string ColumnExchangingAnimationModePropertyName = "ColumnExchangingAnimationMode";


        /// <summary>
        /// Adding a column reuses the showing animation modes, so the same Auto resolution through
        /// the column's preferred showing mode applies to both.
        /// </summary>
        ColumnShowingAnimationMode _columnAddingAnimationMode = ColumnShowingAnimationMode.Auto;
        GridColumnAnimationSettings _columnAnimationSettings = new GridColumnAnimationSettings();
        GridAnimationSettings _animationSettings = new GridAnimationSettings();

        ColumnShowingAnimationMode _columnShowingAnimationMode = ColumnShowingAnimationMode.Auto;
        ColumnMovingAnimationMode _columnMovingAnimationMode = ColumnMovingAnimationMode.Auto;
        ColumnHidingAnimationMode _columnHidingAnimationMode = ColumnHidingAnimationMode.Auto;
        ColumnExchangingAnimationMode _columnExchangingAnimationMode = ColumnExchangingAnimationMode.Auto;

        public const string InsetPropertyName = "Inset";
        Thickness _inset = new Thickness(0, 0, 0, 0);

        /// <summary>
        /// With selection mode None, clicks still reach the grid only if CellClicked has a handler
        /// (see ResolveIsClickActionDesired).
        /// </summary>
        GridSelectionMode _selectionMode = GridSelectionMode.None;
        /// <summary>
        /// When true, both selection sync listeners return at once. The grid sets it around its own
        /// writes to the selected collections.
        /// </summary>
        private bool _ignoreSelectionChanges = false;
        public const string SelectionModePropertyName = "SelectionMode";

        public const string SelectedItemsPropertyName = "SelectedItems";
        public const string SelectedKeysPropertyName = "SelectedKeys";

        /// <summary>
        /// Two parallel lists with a shared order: position i in SelectedKeys holds the key of the
        /// item at position i in SelectedItems. The listeners below keep that pairing through adds,
        /// removes, replaces and resets.
        /// </summary>
        GridSelectedItemsCollection _selectedItems = new GridSelectedItemsCollection();
        GridSelectedKeysCollection _selectedKeys = new GridSelectedKeysCollection();

        Brush _selectedBackground;
        public const string SelectedBackgroundPropertyName = "SelectedBackground";

        IPlatformPixelConverter _platformPixelConverter = new DefaultPlatformPixelConverter(); 
        ICellRenderingEngine _renderingEngine;

        VisualModel _model = new VisualModel();

        /// <summary>
        /// Columns for this grid.
        /// </summary>
        GridColumnCollection _columns = new GridColumnCollection();

        Infragistics.Controls.DataSource.SortDescriptionCollection _sortDescriptions;
        Infragistics.Controls.DataSource.FilterExpressionCollection _filterExpressions;

        #endregion

        #region Modules
        /// <summary>
        /// The column controller has to exist before the DataAdapter, which takes it as an
        /// argument. The selection listeners are attached last, so nothing above triggers them.
        /// </summary>
        public Grid()
        {
            _columnController = new ColumnController(_columns, AutoGenerateColumns);
            _columnController.ActualColumns.CollectionChanged += ActualColumns_CollectionChanged;

            _adapter = new DataAdapter(_columnController);

            _responsiveEngine = new ResponsiveEngine(this);
            _rowSeparator.DefinitionPropertyUpdated += RowSeparator_DefinitionPropertyUpdated;

            SelectionManager = new SelectionManager(this, AnimationManager);

            _selectedItems.AddListener(SelectedItems_CollectionChanged);
            _selectedKeys.AddListener(SelectedKeys_CollectionChanged);

            _sortDescriptions = new Infragistics.Controls.DataSource.SortDescriptionCollection();
            _filterExpressions = new Infragistics.Controls.DataSource.FilterExpressionCollection();
        }

        /// <summary>
        /// Set while one selection listener is copying a change into the other collection. If that
        /// copy raises the other listener, the listener sees the flag and returns, which stops an
        /// endless back and forth.
        /// </summary>
        bool _syncingSelection;

        /// <summary>
        /// Mirrors changes to SelectedItems into SelectedKeys at the same positions, turning each
        /// item into its key through the adapter and the resolved primary key. Whichever action
        /// runs, UpdateSelectedState is called at the end so row visuals match the new set.
        /// </summary>
        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IgnoreSelectionChanged && !_syncingSelection)
            {
                _syncingSelection = true;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                // Keys are placed at the index where the items were added. Adding
                                // two items at NewStartingIndex 3 puts their keys at 3 and 4.
                                var key = Adapter.GetItemKey(GetResolvedPrimaryKey(), e.NewItems[i]);
                                SelectedKeys.All.Insert(i + e.NewStartingIndex, key);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                // Removing at the same index again and again drops a consecutive
                                // run: for two old items at index 3, the first RemoveAt(3) takes
                                // the original index 3, and the second takes what was index 4.
                                SelectedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
                        }
                        break;
                    // A replace is handled as removing the old run and then inserting keys for the
                    // new items at NewStartingIndex.
                    case NotifyCollectionChangedAction.Replace:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                SelectedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
                        }
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var key = Adapter.GetItemKey(GetResolvedPrimaryKey(), e.NewItems[i]);
                                SelectedKeys.All.Insert(i + e.NewStartingIndex, key);
                            }
                        }
                        break;
                    // After a reset, SelectedKeys is rebuilt from scratch in the order of
                    // SelectedItems, so the two lists line up again even if earlier changes were
                    // missed.
                    case NotifyCollectionChangedAction.Reset:
                        SelectedKeys.Clear();
                        foreach (var item in SelectedItems.All)
                        {
                            var key = Adapter.GetItemKey(GetResolvedPrimaryKey(), item);
                            SelectedKeys.Add(key);
                        }
                        break;
                }
                SelectionManager.UpdateSelectedState();
                _syncingSelection = false;
            }
        }

        /// <summary>
        /// The mirror image of the items listener: changes to SelectedKeys are copied into
        /// SelectedItems, and each key is looked up as a data item through the adapter.
        /// </summary>
        private void SelectedKeys_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!IgnoreSelectionChanged && !_syncingSelection)
            {
                _syncingSelection = true;
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                // Every new entry is cast to PrimaryKeyValue, so anything else in
                                // the keys collection throws InvalidCastException here.
                                var item = Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                SelectedItems.All.Insert(i + e.NewStartingIndex, item);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                SelectedItems.All.RemoveAt(e.OldStartingIndex);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Replace:
                        if (e.OldItems != null)
                        {
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                SelectedItems.All.RemoveAt(e.OldStartingIndex);
                            }
                        }
                        if (e.NewItems != null)
                        {
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var item = Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                SelectedItems.All.Insert(i + e.NewStartingIndex, item);
                            }
                        }
                        break;
                    case NotifyCollectionChangedAction.Reset:
                        // Rebuilds SelectedItems from every key in order. Whatever the adapter
                        // returns for a key that has no item is added as it is.
                        SelectedItems.Clear();
                        foreach (var key in SelectedKeys.All)
                        {
                            var item = Adapter.GetItemForKey(key);
                            SelectedItems.Add(item);
                        }
                        break;
                }
                SelectionManager.UpdateSelectedState();
                _syncingSelection = false;
            }
        }

        /// <summary>
        /// Module that controls animations.
        /// </summary>
        internal GridAnimationManager AnimationManager { get { return _animationManager; } set { _animationManager = value; } }

        /// <summary>
        /// Module that controls delayed callbacks.
        /// </summary>
        internal IDelayedExecutionManager DelayedExecutionManager { get; set; }

        ResponsiveEngine _responsiveEngine;

        /// <summary>
        /// Engine that controls sizing of grid depending on size of grid.
        /// </summary>
        internal ResponsiveEngine ResponsiveEngine { get { return _responsiveEngine; } }

        /// <summary>
        /// Module that controls syncing with a virtual data source.
        /// </summary>
        DataAdapter _adapter;

        /// <summary>
        /// Module that controls syncing with a virtual data source.
        /// </summary>
        internal DataAdapter Adapter { get { return _adapter; } set { _adapter = value; } }

        ColumnController _columnController;

        internal ColumnController ColumnController { get { return _columnController; } set { _columnController = value; } }

        /// <summary>
        /// Module that controls layers within the grid.
        /// </summary>
        internal GridLayerController GridLayerController { get { return _gridLayerController; } set { _gridLayerController = value; } }

        /// <summary>
        /// Module that controls widths and heights of all items in the grid.
        /// </summary>
        internal SpatialEngine SpatialEngine { get { return _spatialEngine; } set { _spatialEngine = value; } }

        GridEffectManager _effectManager;

        /// <summary>
        /// Module that controls effects on the grid.
        /// </summary>
        internal GridEffectManager EffectManager { get { return _effectManager; } set { _effectManager = value; } }

        SelectionManager _selectionManager;

        /// <summary>
        /// Module that controls selection on the grid.
        /// </summary>
        internal SelectionManager SelectionManager { get { return _selectionManager; } set { _selectionManager = value; } }

        ITickProvider _tickProvider;

        /// <summary>
        /// Assigning a tick provider always creates a new GridEffectManager on it. Until this
        /// happens EffectManager is null, so Flush, row inserts and removes, and showing a column
        /// without animation all need a tick provider first.
        /// </summary>
        internal ITickProvider TickProvider { get { return _tickProvider; } set { _tickProvider = value; _effectManager = new GridEffectManager(_tickProvider, this); } }

        internal SectionHeader SectionHeader { get { return _sectionHeader; } set { _sectionHeader = value; } }

        internal SectionFooter SectionFooter { get { return _sectionFooter; } set { _sectionFooter = value; } }

        /// <summary>
        /// Swapping the separator makes PropertyUpdatedOverride move the DefinitionPropertyUpdated
        /// subscription from the old separator to the new one, so edits to the current separator
        /// relayout the grid.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public RowSeparator RowSeparator
        {
            get { return _rowSeparator; }
            set
            {
                var oldValue = _rowSeparator;
                _rowSeparator = value;
                if (oldValue != _rowSeparator)
                {
                    OnPropertyChanged(RowSeparatorPropertyName, oldValue, _rowSeparator);
                }
            }
        }

        /// <summary>
        /// The change check compares references, so changing an element of the same array raises
        /// nothing. Assign a new array to have it forwarded to the data source.
        /// </summary>
        private string[] _dataSourceDesiredProperties;
        [JAVASuppressWidgetMemberAttribute]
        public string[] DataSourceDesiredProperties
        {
            get { return _dataSourceDesiredProperties; }
            set
            {
                var oldValue = _dataSourceDesiredProperties;
                _dataSourceDesiredProperties = value;
                if (oldValue != _dataSourceDesiredProperties)
                {
                    OnPropertyChanged(DataSourceDesiredPropertiesPropertyName, oldValue, _dataSourceDesiredProperties);
                }
            }
        }

        internal VisibilityEngine VisibilityEngine { get { return _visibilityEngine; } set { _visibilityEngine = value; } }

        /// <summary>
        /// Module that controls the moving viewport so that events will trigger server requests.
        /// </summary>
        internal IViewportManager ViewportManager { get; set; }

        /// <summary>
        /// AvailableWidth and AvailableHeight are set by SizeChanged. RefreshLayout does nothing
        /// while the width is still zero.
        /// </summary>
        double _availableWidth;
        double _availableHeight;

        internal double AvailableWidth { get { return _availableWidth; } set { _availableWidth = value; } }
        internal double AvailableHeight { get { return _availableHeight; } set { _availableHeight = value; } }

        #endregion

        #region Grid Styling

        #region Row Height
        /// <summary>
        /// Like HeaderHeight and RowSeparatorHeight, a change here relayouts the grid at once, but
        /// only while rows are visible.
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                var oldValue = _rowHeight;
                _rowHeight = value;
                if (oldValue != _rowHeight)
                {
                    OnPropertyChanged(RowHeightPropertyName, oldValue, _rowHeight);
                }
            }
        }
        #endregion

        #region Default Column Width
        /// <summary>
        /// Width for each column in this grid.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public ColumnWidth DefaultColumnWidth
        {
            get { return _defaultColumnWidth; }
            set
            {
                var previous = _defaultColumnWidth;
                _defaultColumnWidth = value;
                if (previous != _defaultColumnWidth)
                {
                    OnPropertyChanged(Grid.DefaultColumnWidthPropertyName, previous, _defaultColumnWidth);
                }
            }
        }

        #endregion

        #region Header Height
        [JAVASuppressWidgetMemberAttribute]
        public int HeaderHeight
        {
            get { return _headerHeight; }
            set
            {
                int oldValue = _headerHeight;
                _headerHeight = value;
                if (oldValue != _headerHeight)
                {
                    OnPropertyChanged(HeaderHeightPropertyName, oldValue, _headerHeight);
                }
            }
        }
        #endregion

        #region Section Header Height
        [SuppressWidgetMemberAttribute]
        public int SectionHeaderHeight
        {
            get { return _sectionHeaderHeight; }
            set
            {
                int oldValue = _sectionHeaderHeight;
                _sectionHeaderHeight = value;
                if (oldValue != _sectionHeaderHeight)
                {
                    OnPropertyChanged(SectionHeaderHeightPropertyName, oldValue, _sectionHeaderHeight);
                }
            }
        }
        #endregion

        #region ItemsSource

        /// <summary>
        /// Items source for the grid.
        /// <para>This can be a <see cref="IEnumerable"/> list or any list that inherits from <see cref="IDataSource"/>.</para>
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        public IEnumerable ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                var previous = _itemsSource;
                _itemsSource = value;
                if (previous != _itemsSource)
                {
                    OnPropertyChanged(ItemSourcePropertyName, previous, _itemsSource);
                }
            }
        }

        IEnumerable _itemsSource;

        #endregion

        #region Section Footer Height
        [SuppressWidgetMemberAttribute]
        public int SectionFooterHeight
        {
            get { return _sectionFooterHeight; }
            set
            {
                var previous = _sectionFooterHeight;
                _sectionFooterHeight = value;
                if (previous != _sectionFooterHeight)
                {
                    OnPropertyChanged(SectionFooterHeightPropertyName, previous, _sectionFooterHeight);
                }
            }
        }
        #endregion

        #region Row Spacing Height
        [SuppressWidgetMemberAttribute]
        public int RowSpacingHeight
        {
            get { return _rowSpacingHeight; }
            set
            {
                var previous = _rowSpacingHeight;
                _rowSpacingHeight = value;
                if (previous != _rowSpacingHeight)
                {
                    OnPropertyChanged(RowSpacingHeightPropertyName, previous, _rowSpacingHeight);
                }
            }
        }
        #endregion

        #region Column Spacing Height
        [SuppressWidgetMemberAttribute]
        public int ColumnSpacingWidth
        {
            get { return _columnSpacingWidth; }
            set
            {
                var previous = _columnSpacingWidth;
                _columnSpacingWidth = value;
                if (previous != _columnSpacingWidth)
                {
                    OnPropertyChanged(ColumnSpacingWidthPropertyName, previous, _columnSpacingWidth);
                }
            }
        }
        #endregion

        #region Allows Multiple Selection

        /// <summary>
        /// Only stored and announced through PropertyChanged here. No other member of this class
        /// reads it.
        /// </summary>
        bool _allowsMultipleSelection;

        /// <summary>
        /// Whether the grid allows multiple rows are selected simultaneously.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public bool AllowsMultipleSelection
        {
            get { return _allowsMultipleSelection; }
            set
            {
                var previous = _allowsMultipleSelection;
                _allowsMultipleSelection = value;
                if (previous != _allowsMultipleSelection)
                {
                    OnPropertyChanged(AllowsMultipleSelectionPropertyName, previous, _allowsMultipleSelection);
                }
            }
        }
        #endregion

        #region Auto Generate Columns
        /// <summary>
        /// Whether the grid generates its columns from the data source schema.
        /// </summary>
        [WidgetDefaultBoolean(true)]
        public bool AutoGenerateColumns
        {
            get { return _autoGenerateColumns; }
            set
            {
                var previous = _autoGenerateColumns;
                _autoGenerateColumns = value;
                if (previous != _autoGenerateColumns)
                {
                    OnPropertyChanged(AutoGenerateColumnsPropertyName, previous, _autoGenerateColumns);
                }
            }
        }
        #endregion

        #region Row Separator Height
        [JAVASuppressWidgetMemberAttribute]
        public int RowSeparatorHeight
        {
            get { return _rowSeparatorHeight; }
            set
            {
                int oldValue = _rowSeparatorHeight;
                _rowSeparatorHeight = value;
                if (oldValue != _rowSeparatorHeight)
                {
                    OnPropertyChanged(RowSeparatorHeightPropertyName, oldValue, _rowSeparatorHeight);
                }
            }
        }
        #endregion

        #region Placeholder Rendering Configuration
        /// <summary>
        /// Takes effect only for a virtual data source, where it sets
        /// Model.IsPlaceholderContentNeeded when the source is attached and again when this value
        /// changes.
        /// </summary>
        [WidgetDefaultBoolean(true)]
        public bool IsPlaceholderRenderingEnabled
        {
            get { return _isPlaceholderRenderingEnabled; }
            set
            {
                var oldValue = _isPlaceholderRenderingEnabled;
                _isPlaceholderRenderingEnabled = value;
                if (oldValue != _isPlaceholderRenderingEnabled)
                {
                    OnPropertyChanged(IsPlaceholderRenderingEnabledPropertyName, oldValue, _isPlaceholderRenderingEnabled);
                }
            }
        }
        #endregion

        #region Column Add Animation
        /// <summary>
        /// Column adds animate only when the resolved mode is not None and the first render has
        /// finished. Columns created during the initial load therefore appear without animation.
        /// </summary>
        private bool IsColumnAddingAnimationEnabled(Column column)
        {
            return GetResolvedColumnAddingAnimation(column) != ColumnShowingAnimationMode.None && IsColumnAnimationEnabled;
        }

        private ColumnShowingAnimationMode GetResolvedColumnAddingAnimation(Column column)
        {
            return _columnAddingAnimationMode == ColumnShowingAnimationMode.Auto ? column.GetPreferredShowingAnimationMode() : _columnAddingAnimationMode;
        }

        /// <summary>
        /// Unlike most setters here, the animation mode setters raise a change notification even
        /// when the value stays the same.
        /// </summary>
        [WidgetDefaultString("Auto")]
        public ColumnShowingAnimationMode ColumnAddingAnimationMode
        {
            get { return _columnAddingAnimationMode; }
            set
            {
                var old = _columnAddingAnimationMode;
                _columnAddingAnimationMode = value;
                OnPropertyChanged(ColumnAddingAnimationModePropertyName, old, _columnAddingAnimationMode);
            }
        }
        #endregion

        #region Column Show/Hide/Exchange/Move Animation

        /// <summary>
        /// Unlike the per-column checks, this does not resolve Auto: any mode other than None
        /// counts as on, provided the first render has finished.
        /// </summary>
        internal bool IsColumnPropertyUpdatingAnimationEnabled { get { return _columnPropertyUpdatingAnimationMode != ColumnPropertyUpdatingAnimationMode.None && IsColumnAnimationEnabled; } }

        [WidgetDefaultString("Auto")]
        public ColumnPropertyUpdatingAnimationMode ColumnPropertyUpdatingAnimationMode
        {
            get { return _columnPropertyUpdatingAnimationMode; }
            set
            {
                var old = _columnPropertyUpdatingAnimationMode;
                _columnPropertyUpdatingAnimationMode = value;
                OnPropertyChanged(ColumnPropertyUpdatingAnimationModePropertyName, old, _columnPropertyUpdatingAnimationMode);
            }
        }

        /// <summary>
        /// True only after the rendering engine reports its initial refresh finished. It reads
        /// RenderingEngine without a null check, so every column animation check needs an engine
        /// assigned.
        /// </summary>
        protected bool IsColumnAnimationEnabled { get { return this.RenderingEngine.InitialRefreshFinished; } }
        #endregion

        #region CellDataLoadedAnimation
        /// <summary>
        /// Cell data loaded and row selection animation checks only compare with None and don't
        /// wait for the first render, unlike the column checks.
        /// </summary>
        protected internal bool IsCellDataLoadedAnimationEnabled { get { return _cellDataLoadedAnimationMode != CellDataLoadedAnimationMode.None; } }

        [WidgetDefaultString("Auto")]
        public CellDataLoadedAnimationMode CellDataLoadedAnimationMode
        {
            get { return _cellDataLoadedAnimationMode; }
            set
            {
                var old = _cellDataLoadedAnimationMode;
                _cellDataLoadedAnimationMode = value;
                OnPropertyChanged(CellDataLoadedAnimationModePropertyName, old, _cellDataLoadedAnimationMode);
            }
        }
        #endregion

        #region RowSelectionAnimation

        protected internal bool IsRowSelectionAnimationEnabled { get { return _rowSelectionAnimationMode != RowSelectionAnimationMode.None; } }

        [WidgetDefaultString("Auto")]
        public RowSelectionAnimationMode RowSelectionAnimationMode
        {
            get { return _rowSelectionAnimationMode; }
            set
            {
                var old = _rowSelectionAnimationMode;
                _rowSelectionAnimationMode = value;
                OnPropertyChanged(RowSelectionAnimationModePropertyName, old, _rowSelectionAnimationMode);
            }
        }
        #endregion

        #region AnimationSettings

        /// <summary>
        /// Passed to every column showing, hiding, moving and exchanging animation the grid starts.
        /// Replacing the object raises a change only when the reference differs.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public GridColumnAnimationSettings ColumnAnimationSettings
        {
            get { return _columnAnimationSettings; }
            set
            {
                var previous = _columnAnimationSettings;
                _columnAnimationSettings = value;
                if (previous != _columnAnimationSettings)
                {
                    OnPropertyChanged(ColumnAnimationSettingsPropertyName, previous, _columnAnimationSettings);
                }
            }
        }
        [SuppressWidgetMemberAttribute]
        public GridAnimationSettings AnimationSettings
        {
            get { return _animationSettings; }
            set
            {
                var previous = _animationSettings;
                _animationSettings = value;
                if (previous != _animationSettings)
                {
                    OnPropertyChanged(AnimationSettingsPropertyName, previous, _animationSettings);
                }
            }
        }

        #endregion


        #region Column Show Animation

        /// <summary>
        /// Auto defers to the column's own preferred showing mode, so with Auto a column that
        /// prefers None shows without animation.
        /// </summary>
        private bool IsColumnShowingAnimationEnabled(Column column)
        {
            return GetResolvedColumnShowingAnimation(column) != ColumnShowingAnimationMode.None && IsColumnAnimationEnabled;
        }

        private ColumnShowingAnimationMode GetResolvedColumnShowingAnimation(Column column)
        {
            return _columnShowingAnimationMode == ColumnShowingAnimationMode.Auto ? column.GetPreferredShowingAnimationMode() : _columnShowingAnimationMode;
        }

        [WidgetDefaultString("Auto")]
        public ColumnShowingAnimationMode ColumnShowingAnimationMode
        {
            get { return _columnShowingAnimationMode; }
            set
            {
                var old = _columnShowingAnimationMode;
                _columnShowingAnimationMode = value;
                OnPropertyChanged(ColumnShowingAnimationModePropertyName, old, _columnShowingAnimationMode);
            }
        }

        #endregion

        #region Column Move Animation

        private bool IsColumnMovingAnimationEnabled(Column column)
        {
            return GetResolvedColumnMovingAnimation(column) != ColumnMovingAnimationMode.None && IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Moving is the one kind of animation whose Auto does not ask the column: it always
        /// becomes SlideOver.
        /// </summary>
        private ColumnMovingAnimationMode GetResolvedColumnMovingAnimation(Column column)
        {
            return _columnMovingAnimationMode == ColumnMovingAnimationMode.Auto ? ColumnMovingAnimationMode.SlideOver : _columnMovingAnimationMode;
        }

        [WidgetDefaultString("Auto")]
        public ColumnMovingAnimationMode ColumnMovingAnimationMode
        {
            get { return _columnMovingAnimationMode; }
            set
            {
                var old = _columnMovingAnimationMode;
                _columnMovingAnimationMode = value;
                OnPropertyChanged(ColumnMovingAnimationModePropertyName, old, _columnMovingAnimationMode);
            }
        }

        #endregion

        #region Column Hide Animation

        private bool IsColumnHidingAnimationEnabled(Column column)
        {
            return GetResolvedColumnHidingAnimation(column) != ColumnHidingAnimationMode.None && IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Auto takes the column's preferred hiding mode. The result, together with the first
        /// render check, decides whether IsHidden changes animate.
        /// </summary>
        private ColumnHidingAnimationMode GetResolvedColumnHidingAnimation(Column column)
        {
            return _columnHidingAnimationMode == ColumnHidingAnimationMode.Auto ? column.GetPreferredHidingAnimationMode() : _columnHidingAnimationMode;
        }

        [WidgetDefaultString("Auto")]
        public ColumnHidingAnimationMode ColumnHidingAnimationMode
        {
            get { return _columnHidingAnimationMode; }
            set
            {
                var old = _columnHidingAnimationMode;
                _columnHidingAnimationMode = value;
                OnPropertyChanged(ColumnHidingAnimationModePropertyName, old, _columnHidingAnimationMode);
            }
        }

        #endregion

        #region Column Exchange Animation

        private bool IsColumnExchangingAnimationEnabled(Column column)
        {
            return GetResolvedColumnExchangingAnimation(column) != ColumnExchangingAnimationMode.None && IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Used by ExchangeColumn, which resolves Auto in the same way from the incoming column.
        /// </summary>
        private ColumnExchangingAnimationMode GetResolvedColumnExchangingAnimation(Column column)
        {
            return _columnExchangingAnimationMode == ColumnExchangingAnimationMode.Auto ? column.GetPreferredExchangingAnimationMode() : _columnExchangingAnimationMode;
        }

        [WidgetDefaultString("Auto")]
        public ColumnExchangingAnimationMode ColumnExchangingAnimationMode
        {
            get { return _columnExchangingAnimationMode; }
            set
            {
                var old = _columnExchangingAnimationMode;
                _columnExchangingAnimationMode = value;
                OnPropertyChanged(ColumnExchangingAnimationModePropertyName, old, _columnExchangingAnimationMode);
            }
        }
        #endregion

        /// <summary>
        /// Thickness is a value type, so the check compares the four edges, not a reference.
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        public Thickness Inset
        {
            get { return _inset; }
            set
            {
                var oldValue = _inset;
                _inset = value;
                if (oldValue != _inset)
                {
                    OnPropertyChanged(InsetPropertyName, oldValue, _inset);
                }
            }
        }

        /// <summary>
        /// Selection modes other than None turn click handling on even without a CellClicked
        /// handler (see IsClickActionDesired).
        /// </summary>
        [WidgetDefaultString("None")]
        public GridSelectionMode SelectionMode
        {
            get { return _selectionMode; }
            set
            {
                var previous = _selectionMode;
                _selectionMode = value;
                if (previous != _selectionMode)
                {
                    OnPropertyChanged(SelectionModePropertyName, previous, _selectionMode);
                }
            }
        }

        internal bool IgnoreSelectionChanged
        {
            get { return _ignoreSelectionChanges; }
            set { _ignoreSelectionChanges = value; }
        }

        [SuppressWidgetMemberAttribute]
        public GridSelectedItemsCollection SelectedItems { get { return _selectedItems; } }

        [SuppressWidgetMemberAttribute]
        public GridSelectedKeysCollection SelectedKeys { get { return _selectedKeys; } }

        #endregion

        internal IPlatformPixelConverter PlatformPixelConverter { get { return _platformPixelConverter; } set { _platformPixelConverter = value; } }

        #region Initialization and Lifecycle

        /// <summary>
        /// Assigning an engine refreshes it with the current model at once, so a grid that is
        /// already configured draws without waiting for another change.
        /// </summary>
        internal ICellRenderingEngine RenderingEngine
        {
            get { return _renderingEngine; }
            set
            {
                _renderingEngine = value;
                OnRenderingEngineProvided(_renderingEngine);
            }
        }

        private void OnRenderingEngineProvided(ICellRenderingEngine renderingEngine)
        {
            if (renderingEngine != null)
            {
                renderingEngine.Refresh(Model, false);
            }
        }

        internal ResponsiveStatesCollection ResponsiveStates { get { return ResponsiveEngine.ResponsiveStates; } }

        #endregion

        #region Modeling

        /// <summary>
        /// Visual model for this grid.
        /// <para>Allows customisation of the visuals of the grid.</para>
        /// </summary>
        internal VisualModel Model { get { return _model; } set { _model = value; } }

        /// <summary>
        /// Columns for this grid.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public GridColumnCollection Columns { get { return _columns; } }

        #endregion

        #region Properties

        [SuppressWidgetMemberAttribute]
        public Infragistics.Controls.DataSource.SortDescriptionCollection SortDescriptions { get { return _sortDescriptions; } }
        [SuppressWidgetMemberAttribute]
        public Infragistics.Controls.DataSource.FilterExpressionCollection FilterExpressions { get { return _filterExpressions; } }

        #endregion

        #region Actions
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged is raised before PropertyUpdatedOverride runs. Outside listeners
        /// therefore see the new value before the grid has rewired data sources or relayouted in
        /// reaction to it.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        internal void Reset()
        {

        }

        /// <summary>
        /// Rebuilds layout data for the current width, tells the external grid when the total
        /// content size changed, schedules a visibility pass and refreshes rendering. It does
        /// nothing before the first nonzero width, so changes made before sizing stay unlaid out
        /// until SizeChanged runs.
        /// </summary>
        internal void RefreshLayout()
        {
            if (_availableWidth == 0)
                return;

            var oldWidth = Model.AbsoluteWidth;
            var oldHeight = Model.AbsoluteHeight;

            // The width is truncated to whole pixels for the spatial engine, so 640.7 is laid out
            // as 640.
            this.SpatialEngine.InvalidateLayoutData(this, this.Model, (int)this.AvailableWidth);

            // The old size is read before InvalidateLayoutData. Comparing both dimensions with the
            // new size avoids reporting a content size change when, for example, only row contents
            // changed.
            if (oldWidth != Model.AbsoluteWidth || oldHeight != Model.AbsoluteHeight)
            {
                this.ExternalGrid.OnContentSizeChanged();
            }

            // The visibility calculation goes in as a callback, and the rendering engine decides
            // when to run it.
            this.RenderingEngine.InvalidateVisibility(() => 
            { 
                this.VisibilityEngine.Calculate(this, this.Model, SpatialEngine, true); 
            });
            this.RenderingEngine.Refresh(this.Model, false);
        }

        /// <summary>
        /// Recomputes only which cells are visible, without rebuilding layout data. Viewport moves
        /// and row invalidation use this lighter path.
        /// </summary>
        internal void RefreshPosition()
        {
            this.RenderingEngine.InvalidateVisibility(() =>{ this.VisibilityEngine.Calculate(this); });
            this.RenderingEngine.Refresh(this.Model, true);
        }

        public void Refresh()
        {
            RenderingEngine.InvalidateVisibility(() => { this.VisibilityEngine.Calculate(this); });
            RenderingEngine.Refresh(this.Model, false);
        }

        /// <summary>
        /// Pushes pending data source changes, forces an effect tick and refreshes, so queued
        /// updates show right away. EffectManager has to exist, which means a tick provider must
        /// have been assigned.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void Flush()
        {
            if (ActualDataSource != null)
            {
                ActualDataSource.FlushAutoRefresh();
            }
            this.EffectManager.Tick(true);
            this.RenderingEngine.Refresh(this.Model, true);
        }

        #region Configuration

        /// <summary>
        /// Set only inside the grid, from ItemsSource. A change goes through OnPropertyChanged like
        /// the public properties.
        /// </summary>
        IDataSource _actualDataSource;
        /// <summary>
        /// Underlying <see cref="IDataSource"/> that the grid uses for populating.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public IDataSource ActualDataSource
        {
            get { return _actualDataSource; }
            internal set
            {
                var previous = _actualDataSource;
                _actualDataSource = value;
                if (_actualDataSource != previous)
                {
                    OnPropertyChanged(ActualDataSourcePropertyName, previous, _actualDataSource);
                }
            }
        }

        internal const string ActualDataSourcePropertyName = "ActualDataSource";


        internal const string PrimaryKeyPropertyName = "PrimaryKey";

        /// <summary>
        /// An explicit key set by the caller. When present it wins over the data source's key, both
        /// in ResolveActualPrimaryKey and when pushed into the data source.
        /// </summary>
        string[] _primaryKey;

        [JAVASuppressWidgetMemberAttribute]
        public string[] PrimaryKey
        {
            get { return _primaryKey; }
            set
            {
                var previous = _primaryKey;
                _primaryKey = value;
                if (_primaryKey != previous)
                {
                    OnPropertyChanged(PrimaryKeyPropertyName, previous, _primaryKey);
                }
            }
        }

        internal const string ActualPrimaryKeyPropertyName = "ActualPrimaryKey";

        /// <summary>
        /// The key the grid actually uses: the explicit PrimaryKey, or else the data source's own,
        /// or null when neither exists.
        /// </summary>
        string[] _actualPrimaryKey;

        [JAVASuppressWidgetMemberAttribute]
        public string[] ActualPrimaryKey
        {
            get { return _actualPrimaryKey; }
            internal set
            {
                var previous = _actualPrimaryKey;
                _actualPrimaryKey = value;
                if (_actualPrimaryKey != previous)
                {
                    OnPropertyChanged(ActualPrimaryKeyPropertyName, previous, _actualPrimaryKey);
                }
            }
        }

        /// <summary>
        /// The central reaction to property changes. Each block below handles one property name,
        /// and several of them can leave the grid relayouted or rebound to a new data source.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            if (propertyName == ItemSourcePropertyName)
            {
                // The previous source is fully detached first: its schema event and update
                // notifier are removed, and the sort and filter collections stop syncing to it.
                // Otherwise the old source would keep driving this grid.
                if (_actualDataSource != null)
                {
                    _actualDataSource.SchemaChanged -= dataSource_SchemaChanged;
                    _actualDataSource.UpdateNotifier = null;

                    SortDescriptions.SyncTarget = null;
                    FilterExpressions.SyncTarget = null;
                    ActualPrimaryKey = ResolveActualPrimaryKey();
                }
                // An IDataSource passed as ItemsSource is used as it is. Any other enumerable is
                // wrapped through the external grid, so ExternalGrid must be set before
                // ItemsSource.
                if (ItemsSource is Infragistics.Controls.DataSource.IDataSource)
                {
                    ActualDataSource = (Infragistics.Controls.DataSource.IDataSource)ItemsSource;
                }
                else
                {
                    var dataSource = ExternalGrid.CreateLocalDataSource(ItemsSource);
                    ActualDataSource = dataSource;
                }

                if (_actualDataSource != null)
                {
                    _actualDataSource.SchemaChanged += dataSource_SchemaChanged;

                    // The notification bridge is the source's route back into this grid for item
                    // changes.
                    _actualDataSource.UpdateNotifier = new DataSourceNotificationBridge(this);

                    // Placeholder content is switched on only for virtual sources, whose rows may
                    // not be loaded yet.
                    if (_actualDataSource.IsVirtual)
                    {
                        Model.IsPlaceholderContentNeeded = IsPlaceholderRenderingEnabled;
                    }

                    // The grid's sort and filter collections are linked to the new source's
                    // collections, so changes made through the grid reach the source.
                    SortDescriptions.SyncTarget = _actualDataSource.SortDescriptions;
                    FilterExpressions.SyncTarget = _actualDataSource.FilterExpressions;

                    // Requested properties are worked out again for each new source by
                    // ResolveDesiredProperties.
                    _actualDataSource.PropertiesRequested = ResolveDesiredProperties();

                    // A null PrimaryKey is never pushed, so the source keeps whatever key it
                    // already has.
                    if (PrimaryKey != null)
                    {
                        ActualDataSource.PrimaryKey = PrimaryKey;
                    }
                    ActualPrimaryKey = ResolveActualPrimaryKey();

                    // If the source already knows its schema, columns and layout are built now.
                    // Otherwise SchemaChanged will call OnDataSourceReady once the schema arrives.
                    if (_actualDataSource.ActualSchema != null)
                    {
                        OnDataSourceReady();
                    }
                }
            }

            if (propertyName == AutoGenerateColumnsPropertyName)
            {
                ColumnController.AutoGenerateColumns = AutoGenerateColumns;
            }

            // Changing this flag affects Model only while a virtual source is attached. Turning it
            // off on a local source changes nothing.
            if (propertyName == IsPlaceholderRenderingEnabledPropertyName)
            {
                if (_actualDataSource != null)
                {
                    if (_actualDataSource.IsVirtual)
                    {
                        Model.IsPlaceholderContentNeeded = IsPlaceholderRenderingEnabled;
                    }
                }
            }

            // The old and new separators come from the change arguments, so the handler moves to
            // the new instance even when the old one is null.
            if (propertyName == RowSeparatorPropertyName)
            {
                var oldSeparator = ((RowSeparator)oldValue);
                var newSeparator = ((RowSeparator)newValue);

                if (oldSeparator != null)
                {
                    oldSeparator.DefinitionPropertyUpdated -= RowSeparator_DefinitionPropertyUpdated;
                }
                if (newSeparator != null)
                {
                    newSeparator.DefinitionPropertyUpdated += RowSeparator_DefinitionPropertyUpdated;
                }
            }

            // The explicit list is forwarded as it is, even when null. Derived column keys are
            // used only when a source is attached through ItemsSource.
            if (propertyName == DataSourceDesiredPropertiesPropertyName)
            {
                if (ActualDataSource != null)
                {
                    ActualDataSource.PropertiesRequested = DataSourceDesiredProperties;
                }
            }

            // Setting a non-null key pushes it into the source. ActualPrimaryKey is then worked
            // out again in every case, so clearing the key falls back to the source's own key.
            if (propertyName == PrimaryKeyPropertyName)
            {
                if (ActualDataSource != null)
                {
                    if (PrimaryKey != null)
                    {
                        ActualDataSource.PrimaryKey = (string[])newValue;
                    }
                }
                ActualPrimaryKey = ResolveActualPrimaryKey();
            }

            // These three heights change row geometry. The relayout is skipped while no row is
            // visible, since there is nothing on screen to move yet.
            if (
                   propertyName == Grid.RowHeightPropertyName ||
                    propertyName == Grid.HeaderHeightPropertyName ||
                    propertyName == Grid.RowSeparatorHeightPropertyName)
            {
                if (RowsAreVisible())
                {
                    RefreshLayout();
                }
            }
        }

        /// <summary>
        /// Priority order: explicit PrimaryKey, then the data source's ActualPrimaryKey, then null
        /// when there is no source.
        /// </summary>
        private string[] ResolveActualPrimaryKey()
        {
            if (PrimaryKey != null)
                return PrimaryKey;

            if (this.ActualDataSource != null)
            {
                return this.ActualDataSource.ActualPrimaryKey;
            }

            return null;
        }

        /// <summary>
        /// Returns the properties the data source should provide. It reads _actualDataSource
        /// without a null check, so it is only called once a source is attached.
        /// </summary>
        private string[] ResolveDesiredProperties()
        {
            // Columns are used only when they are declared by hand, nothing is requested
            // explicitly and the source asks for nothing itself. With columns keyed "Name" and
            // "Age", the request becomes ["Name", "Age"].
            if (!AutoGenerateColumns && DataSourceDesiredProperties == null && _actualDataSource.PropertiesRequested == null &&
                Columns.Count > 0)
            {
                return GetDesiredPropertiesFromColumns();
            }

            if (DataSourceDesiredProperties != null)
            {
                return DataSourceDesiredProperties;
            }

            return _actualDataSource.PropertiesRequested;
        }

        /// <summary>
        /// The result keeps the order of the Columns collection, one entry per column, duplicates
        /// included.
        /// </summary>
        private string[] GetDesiredPropertiesFromColumns()
        {
            var desiredProperties = new string[Columns.Count];

            for (int i = 0; i < Columns.Count; i++)
            {
                desiredProperties[i] = Columns[i].Key;
            }

            return desiredProperties;
        }

        /// <summary>
        /// Any property change on the separator definition can change row geometry, so the whole
        /// layout is refreshed.
        /// </summary>
        private void RowSeparator_DefinitionPropertyUpdated(object sender, DefinitionPropertyUpdatedEventArgs args)
        {
            this.RefreshLayout();
        }

        private void dataSource_SchemaChanged(object sender, DataSourceSchemaChangedEventArgs args)
        {
            OnDataSourceReady();
        }

        /// <summary>
        /// Runs once the source has a schema: the adapter gets the source, the column controller
        /// gets the schema and regenerates auto columns, ColumnsAutoGenerated is raised, and then
        /// layout and visible rows are refreshed. The event fires whether or not columns were auto
        /// generated.
        /// </summary>
        private void OnDataSourceReady()
        {
            _adapter.DataSource = _actualDataSource;
            ColumnController.Schema = _actualDataSource.ActualSchema;
            ColumnController.UpdateAutoGeneratedColumns();

            if (ColumnsAutoGenerated != null)
            {
                ColumnsAutoGenerated(this, new GridColumnsAutoGeneratedEventArgs());
            }

            RefreshLayout();
            InvalidateVisibleRows();
        }

        /// <summary>
        /// The responsive engine sees the new size before RefreshLayout, so responsive state
        /// changes are in place before layout is worked out.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void SizeChanged(double width, double height)
        {
            AvailableWidth = width;
            AvailableHeight = height;

            _responsiveEngine.SizeChanged(width, height);

            RefreshLayout();
        }

        /// <summary>
        /// Takes edges, not a size: left 10, top 20, right 110, bottom 220 gives a 100 by 200
        /// region at (10, 20). Only positions are refreshed, and the rendering engine is told of
        /// the move.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void SetViewport(double left, double top, double right, double bottom)
        {
            Model.ActualVisibleRegion = new Rect(left, top, right - left, bottom - top);
            this.RenderingEngine.InvalidateVisibility(() => { this.VisibilityEngine.Calculate(this); });
            this.RenderingEngine.ViewportChanged();
        }

        /// <summary>
        /// Columns for this grid.
        /// </summary>
        internal IList<Column> ActualColumns { get { return _columnController.ActualColumns; } }

        /// <summary>
        /// A cell model being reused is first attached to its definition and then bound to the
        /// value, in that order. A data refresh below only binds again.
        /// </summary>
        internal void OnModelRejoined(CellModel cellModel, object resolvedValue)
        {
            var definition = GetTargetDefinition(cellModel.Path);
            definition.OnAttaching(cellModel, this, resolvedValue);
            definition.OnDataBind(cellModel, this, resolvedValue);
        }

        internal void OnModelDataRefresh(CellModel cellModel, object resolvedValue)
        {
            GetTargetDefinition(cellModel.Path).OnDataBind(cellModel, this, resolvedValue);
        }

        internal Column GetContainingColumn(CellPath path)
        {
            return ColumnController.GetContainingColumn(path);
        }

        /// <summary>
        /// ShouldRemoveWhenHidden is set before IsHidden, because the IsHidden change handler reads
        /// ActualShouldRemoveWhenHidden to decide whether to drop the column once it is hidden.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void HideThenRemoveColumn(Column column)
        {
            column.InternalShouldRemoveWhenHidden = true;
            column.IsHidden = true;
        }

        /// <summary>
        /// Puts newColumn in oldColumn's place. It returns without doing anything if oldColumn
        /// isn't in Columns or newColumn is already there and visible. A hidden newColumn already
        /// in the collection is removed and inserted again next to oldColumn.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void ExchangeColumn(Column newColumn, Column oldColumn)
        {
            // if the old column doesn't exist then we can't do anything -- just return
            var oldColumnIndex = Columns.IndexOf(oldColumn);
            if (oldColumnIndex == -1) return;

            // if the new column already exists, 
            if (Columns.Contains(newColumn))
            {
                // if that new column is hidden, we'll remove it, and put it in its new spot
                if (newColumn.IsHidden) Columns.Remove(newColumn);
                else return; // if it is shown, we cannot exhange with it -- just return
            }

            // take the grid's exchange animation mode and if it is Auto, get the exchange animation mode preferred by the new column
            var exchangeAnimationMode = ColumnExchangingAnimationMode;

            // The grid mode wins unless it is Auto, and then the incoming column's preference is
            // used.
            if (exchangeAnimationMode == ColumnExchangingAnimationMode.Auto)
                exchangeAnimationMode = newColumn.GetPreferredExchangingAnimationMode();

            // figure out if we need to adjust the insertion
            var insertionAdjustmentNeeded = false;
            // For the slide-to-left modes the new column goes right after the old one. For the
            // others it takes the old index and pushes the old column one place right. With
            // oldColumn at 2, SlideToLeft puts newColumn at 3; other modes put it at 2 and move
            // oldColumn to 3.
            if (exchangeAnimationMode == ColumnExchangingAnimationMode.SlideToLeft || exchangeAnimationMode == ColumnExchangingAnimationMode.SlideToLeftAndCrossfade)
                insertionAdjustmentNeeded = true;

            // set the column state to hidden
            newColumn.State = ColumnStates.Hidden;

            // the old column may have shifted if the new column was removed above
            oldColumnIndex = Columns.IndexOf(oldColumn);

            // insert the new column beside the old one
            if (insertionAdjustmentNeeded) Columns.Insert(oldColumnIndex + 1, newColumn);
            else Columns.Insert(oldColumnIndex, newColumn);

            // Without animation the swap finishes at once: the new column becomes visible, the old
            // one is removed, and the completed event fires before this method returns.
            if (!IsColumnExchangingAnimationEnabled(newColumn))
            {
                newColumn.IsHidden = false;
                newColumn.State = ColumnStates.Visible;
                Columns.Remove(oldColumn);
                OnColumnExchangingAnimationCompleted(newColumn);
            }

            // refresh the layout
            RefreshLayout();

            // With animation the old column stays until the animation ends. Its state is read from
            // the model before it becomes Hiding, so the animation starts from the state the
            // column really had.
            if (IsColumnExchangingAnimationEnabled(newColumn))
            {
                // notify the column of its impending exchange
                var oldState = Model.GetColumnById(oldColumn.UniqueId).State;
                oldColumn.State = ColumnStates.Hiding;
                newColumn.State = ColumnStates.Showing;

                AnimationManager.StartExchangingColumnAnimations(this, ColumnAnimationSettings, Model.GetColumnById(oldColumn.UniqueId), Model.GetColumnById(newColumn.UniqueId), oldState);
            }
        }

        /// <summary>
        /// Turns column collection changes into per-column inserts, removes, moves and resets, then
        /// relayouts once more. It is skipped while MoveColumn is running, since MoveColumn calls
        /// OnColumnMoved itself.
        /// </summary>
        private void ActualColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (SuppressColumnChangeReactions)
                return;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                    {
                        for (var i = 0; i < e.NewItems.Count; i++)
                        {
                            OnColumnInsertedAt(i + e.NewStartingIndex, (Column)e.NewItems[i]);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                    {
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            OnColumnRemovedAt(e.OldStartingIndex, (Column)e.OldItems[i]);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null)
                    {
                        for (var i = 0; i < e.OldItems.Count; i++)
                        {
                            OnColumnRemovedAt(e.OldStartingIndex, (Column)e.OldItems[i]);
                        }
                    }

                    if (e.NewItems != null)
                    {
                        for (var i = 0; i < e.NewItems.Count; i++)
                        {
                            OnColumnInsertedAt(i + e.NewStartingIndex, (Column)e.NewItems[i]);
                        }
                    }
                    break;
                // A move event is handled through its first old item only, so a move of several
                // columns in one event moves only that one.
                case NotifyCollectionChangedAction.Move:
                    var column = (Column)e.OldItems[0];
                    OnColumnMoved(e.OldStartingIndex, e.NewStartingIndex, column);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    OnColumnsReset();
                    break;
            }

            RefreshLayout();
        }

        private void OnColumnsReset()
        {
            this.SpatialEngine.OnColumnsReset(GridLayerController, Model);
        }

        /// <summary>
        /// Unhooks the column and clears its Grid reference, so a removed column no longer drives
        /// animations or layout here.
        /// </summary>
        private void OnColumnRemovedAt(int index, Column column)
        {
            column.Grid = null;
            column.PropertyChanged -= column_PropertyChanged;
            column.ColumnCellsPropertyUpdating -= ColumnCellsPropertyUpdating;
            column.ColumnHeaderCellsPropertyUpdating -= ColumnHeaderCellsPropertyUpdating;

            this.SpatialEngine.OnColumnRemovedAt(GridLayerController, index, column, Model);

            RefreshLayout();
        }

        /// <summary>
        /// Hooks the column up, registers it with the spatial engine and decides whether it fades
        /// in. A column already marked IsHidden is forced to the Hidden state.
        /// </summary>
        private void OnColumnInsertedAt(int index, Column column)
        {
            column.Grid = this;
            column.PropertyChanged += column_PropertyChanged;
            column.ColumnCellsPropertyUpdating += ColumnCellsPropertyUpdating;
            column.ColumnHeaderCellsPropertyUpdating += ColumnHeaderCellsPropertyUpdating;

            this.SpatialEngine.OnColumnInsertedAt(index, column, Model);

            if (column.IsHidden)
                column.State = ColumnStates.Hidden;

            // Only a visible column that is not in the Hidden state animates in. ExchangeColumn
            // relies on this: it marks its incoming column Hidden before inserting it, so the
            // adding animation stays out of the exchange. The layout refresh comes before the
            // animation starts so the column has a place in the model to animate into.
            if (IsColumnAddingAnimationEnabled(column) && !column.IsHidden && column.State != ColumnStates.Hidden)
            {
                var prevState = column.State;
                column.State = ColumnStates.Showing;
                RefreshLayout();
                AnimationManager.StartShowingColumnAnimations(this, ColumnAnimationSettings, Model.GetColumnById(column.UniqueId), true, prevState);
            }
            else
            {
                RefreshLayout();
            }
        }

        /// <summary>
        /// Width changes alter geometry and relayout without any animation. Other cell property
        /// changes animate unless the change is marked IgnoredValue.
        /// </summary>
        private void ColumnCellsPropertyUpdating(Column column, string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            if (propertyName == "Width")
            {
                RefreshLayout();
                return;
            }

            if (propertyAnimationType == CellPropertyAnimationType.IgnoredValue)
            {
                return;
            }

            var columnModel = Model.GetColumnById(column.UniqueId);

            // A column with no model entry yet, for example one not laid out, has nothing to
            // animate.
            if (columnModel == null)
                return;

            if (propertyName != null)
            {
                // Actual-prefixed names are mapped to the plain property the animation targets:
                // "ActualBackground" loses its six-letter prefix and becomes "Background".
                if (propertyName.StartsWith("Actual"))
                {
                    propertyName = propertyName.Substring(6);
                }
            }

            AnimationManager.AnimateColumnCellsPropertyChange(this, columnModel,
                                                                propertyName, propertyAnimationType,
                                                              oldValue, newValue, false);
        }

        /// <summary>
        /// Same as for data cells, but for header cells. The last argument true marks the header,
        /// and Width gets no special layout handling here.
        /// </summary>
        private void ColumnHeaderCellsPropertyUpdating(Column column, string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            if (propertyAnimationType == CellPropertyAnimationType.IgnoredValue)
            {
                return;
            }

            var columnModel = Model.GetColumnById(column.UniqueId);

            if (columnModel == null)
                return;

            if (propertyName != null)
            {
                if (propertyName.StartsWith("Actual"))
                {
                    propertyName = propertyName.Substring(6);
                }
            }

            AnimationManager.AnimateColumnCellsPropertyChange(this, columnModel,
                                                              propertyName, propertyAnimationType,
                                                              oldValue, newValue, true);
        }

        private bool SuppressColumnChangeReactions { get; set; }

        /// <summary>
        /// Removing and inserting would normally look like a removal and an addition, which would
        /// unhook the column and could start an adding animation. The reactions are switched off
        /// around the pair and the move is then handled as one OnColumnMoved.
        /// </summary>
        [SuppressWidgetMemberAttribute]
        public void MoveColumn(int oldIndex, int newIndex)
        {
            var column = Columns[oldIndex];

            SuppressColumnChangeReactions = true;
            Columns.Remove(column);
            Columns.Insert(newIndex, column);
            SuppressColumnChangeReactions = false;

            OnColumnMoved(oldIndex, newIndex, column);
        }

        private void OnColumnMoved(int oldIndex, int newIndex, Column column)
        {
            
            // The old left position is taken before the spatial engine is updated, since
            // afterwards the old index no longer describes this column's place. Fixed-left columns
            // are measured from Model.Left, fixed-right ones from Model.Right, and the rest as
            // scrolling columns.
            if (this.ColumnController.IsFixedLeft(column))
            {
                column.OldLeftPosition = this.SpatialEngine.GetFixedLeftColumnOffset(oldIndex, this.Model.Left, this, Model);
            }
            else if (this.ColumnController.IsFixedRight(column))
            {
                column.OldLeftPosition = this.SpatialEngine.GetFixedRightColumnOffset(oldIndex, this.Model.Right, this, Model);
            }
            else
            {
                column.OldLeftPosition = this.SpatialEngine.GetColumnOffset(oldIndex, this, Model);
            }
            
            // OldIndex and OldLeftPosition give the moving animation its starting point.
            column.OldIndex = oldIndex;

            var prevState = column.State;
            this.SpatialEngine.OnColumnMoved(GridLayerController, Model, oldIndex, newIndex, column.UniqueId);

            // Without animation the column is made visible right away, unless it was hidden, which
            // it stays.
            if (!IsColumnMovingAnimationEnabled(column) && prevState != ColumnStates.Hidden)
                column.State = ColumnStates.Visible;

            RefreshLayout();

            // The state becomes Moving only after RefreshLayout, so the layout puts the column in
            // its new place and the animation starts from the saved old position.
            if (IsColumnMovingAnimationEnabled(column))
            {
                column.State = ColumnStates.Moving;
                AnimationManager.StartMovingColumnAnimations(this, ColumnAnimationSettings, Model.GetColumnById(column.UniqueId), prevState);
            }
        }


        /// <summary>
        /// Only IsHidden changes are handled, and either way hiding or showing leads to a layout
        /// refresh.
        /// </summary>
        private void column_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var changedColumn = (Column)sender;
            switch (e.PropertyName)
            {
                case "IsHidden":
                    if (changedColumn.IsHidden)
                    {
                        // With animation the column keeps taking space in the Hiding state. When
                        // it should be removed once hidden, that is not done in this branch.
                        if (IsColumnHidingAnimationEnabled(changedColumn))
                        {
                            var prevState = changedColumn.State;
                            changedColumn.State = ColumnStates.Hiding;
                            
                            RefreshLayout();
                            AnimationManager.StartHidingColumnAnimations(this, ColumnAnimationSettings, Model.GetColumnById(changedColumn.UniqueId), false, prevState);
                        }
                        else
                        {
                            changedColumn.State = ColumnStates.Hidden;

                            // Without animation, a column flagged by HideThenRemoveColumn is
                            // removed at once, which in turn fires the collection change handlers.
                            if (changedColumn.ActualShouldRemoveWhenHidden)
                                Columns.Remove(changedColumn);
                            
                            RefreshLayout();
                        }
                    }
                    else
                    {
                        if (IsColumnShowingAnimationEnabled(changedColumn))
                        {
                            var prevState = changedColumn.State;
                            changedColumn.State = ColumnStates.Showing;
                            RefreshLayout();
                            AnimationManager.StartShowingColumnAnimations(this, ColumnAnimationSettings, Model.GetColumnById(changedColumn.UniqueId), false, prevState);
                        }
                        else
                        {
                            changedColumn.State = ColumnStates.Visible;

                            // Without a showing animation the cells are still pushed into their
                            // shown state, and a forced tick applies that at once.
                            AnimationManager.StartEnsureCellShownAnimations(this, Model.GetColumnById(changedColumn.UniqueId));
                            EffectManager.ForceTickCells();

                            RefreshLayout();
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Separator, section header and section footer paths are answered before the column
        /// lookup, so GetContainingColumn is only asked about header and data cells. Header cells
        /// resolve to the column's Header definition.
        /// </summary>
        private DefinitionBase GetTargetDefinition(CellPath path)
        {
            if (path.IsRowSeparator)
            {
                return RowSeparator;
            }

            if (path.IsSectionHeaderCell)
            {
                return SectionHeader;
            }

            if (path.IsSectionFooterCell)
            {
                return SectionFooter;
            }

            var column = GetContainingColumn(path);

            if (path.IsHeaderCell)
            {
                return column.Header;
            }

            return column;
        }

        /// <summary>
        /// Style keys and new cell models both come from the same definition choice, so a cell's
        /// look and its model class always belong to one definition.
        /// </summary>
        internal string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return GetTargetDefinition(path).GetStyleKey(path, grid, resolvedValue);
        }

        internal CellModel CreateModel(CellPath path, string resolvedStyleKey)
        {
            return GetTargetDefinition(path).CreateModel(path, resolvedStyleKey);
        }

        #endregion

        #region Accessible through grid

        [JAVASuppressWidgetMemberAttribute]
        public VisualModelExport ExportVisualModel()
        {
            return Model.Export();
        }

        public string ExportSerializedVisualModel()
        {
            return Model.Export().Serialize();
        }

        internal RowPath GetRowPathForAbsoluteRow(int row)
        {
            return Adapter.GetRowPathForRow(row);
        }

        /// <summary>
        /// Scrolls so that the given row, possibly fractional, sits at the top below the headers.
        /// The index is clamped to the available rows. The section loop adds up row counts until
        /// the section that holds the row is found, then adds the row's offset and the fractional
        /// part.
        /// </summary>
        public void ScrollToRowByIndex(double rowNumber)
        {
            // Only the vertical position changes; the current horizontal scroll is kept.
            int absoluteLeft = (int)Model.ActualVisibleRegion.Left;
            int absoluteTop = 0;

            int runningRowCount = 0;

            if (rowNumber < 0)
            {
                rowNumber = 0;
            }

            // With zero rows this clamps to -1; no section matches, and the position falls back to
            // 0.
            if (rowNumber >= Adapter.GetRowCount())
            {
                rowNumber = Adapter.GetRowCount() - 1;
            }

            // With sections of 3 and 10 rows and rowNumber 5.5, the first section fails (3 > 5.5
            // is false), and the second matches with rowsIntoSection 2. Half the height of that
            // row is added, so 24 for a 48 pixel row.
            foreach (var section in Model.Sections)
            {
                if (runningRowCount + section.RowCount > rowNumber)
                {
                    // amount of rows into section
                    int rowsIntoSection = (int)Math.Floor(rowNumber - runningRowCount);

                    // line height of this row
                    int lineHeight = section.GetHeightForRow(rowsIntoSection);

                    // top of the total position inside section
                    absoluteTop = section.Offset + section.GetOffsetForRow(rowsIntoSection);

                    // remainder, if we are in the middle of the row
                    absoluteTop += (int)Math.Round(lineHeight * (rowNumber - runningRowCount - rowsIntoSection));

                    break;
                }
                else
                {
                    runningRowCount += section.RowCount;
                }
            }

            // The header height is taken off because headers cover the top of the viewport, then
            // the value is clamped at 0.
            absoluteTop -= Model.FullHeaderHeight;
            absoluteTop = Math.Max(absoluteTop, 0);

            if (Model.AbsoluteHeight > 0)
            {
                if (Model.ActualVisibleRegion.Height > 0)
                {
                    // Keeps the viewport from passing the end of the content: when rows near the
                    // end are requested, the last row ends up at the bottom and there's no empty
                    // space below it.
                    if (absoluteTop + Model.ActualVisibleRegion.Height > Model.AbsoluteHeight)
                    {
                        absoluteTop = (int) Math.Round(Model.AbsoluteHeight - Model.ActualVisibleRegion.Height);
                    }
                }
            }

            if (absoluteTop < 0)
                absoluteTop = 0;

            // Needs ViewportManager to be assigned.
            ViewportManager.MoveViewportTo(absoluteLeft, absoluteTop);
        }

        /// <summary>
        /// Returns false, and doesn't scroll, when there's no data source or the source does not
        /// find the item.
        /// </summary>
        public bool ScrollToItem(object item)
        {
            int dataIndex = DataIndexOfItem(item);

            if (dataIndex == -1)
                return false;

            ScrollToRowByIndex(dataIndex);

            return true;
        }

        [JAVASuppressWidgetMemberAttribute]
        public bool ScrollToPrimaryKey(object[] key)
        {
            int dataIndex = DataIndexOfPrimaryKey(key);

            if (dataIndex == -1)
                return false;

            ScrollToRowByIndex(dataIndex);

            return true;
        }

        /// <summary>
        /// Horizontal counterpart of ScrollToRowByIndex: it clamps the index, finds the column's
        /// left offset, adds the fractional part and keeps the vertical position. Fixed-right
        /// columns are measured as scrolling columns here.
        /// </summary>
        public void ScrollToColumnByIndex(double columnNumber)
        {
            int index = (int)columnNumber;
            if (index < 0)
            {
                index = 0;
                columnNumber = 0;
            }

            // With no model columns this clamps to -1, and the lookups below then run with index
            // -1.
            if (columnNumber >= Model.Columns.Count)
            {
                index = Model.Columns.Count - 1;
                columnNumber = Model.Columns.Count - 1;
            }

            Column column = Columns[index];
            int absoluteLeft = 0;

            if (ColumnController.IsFixedLeft(column))
            {
                absoluteLeft = SpatialEngine.GetFixedLeftColumnOffset(index, Model.Left, this, Model);
            }
            else
            {
                absoluteLeft = SpatialEngine.GetColumnOffset(index, this, Model);
            }

            int absoluteTop = (int)Model.ActualVisibleRegion.Top;

            // The fractional part scrolls into the column: with columnNumber 2.25 and a 100 pixel
            // wide column, 25 pixels are added to its left edge.
            absoluteLeft += (int)((Model.Columns[index].ActualWidth * (columnNumber - index)));

            if (Model.AbsoluteWidth > 0)
            {
                if (Model.ActualVisibleRegion.Width > 0)
                {
                    // As in the row case, keeps the right edge of the viewport inside the content
                    // width.
                    if (absoluteLeft + Model.ActualVisibleRegion.Width > Model.AbsoluteWidth)
                    {
                        absoluteLeft = (int) Math.Round(Model.AbsoluteWidth - Model.ActualVisibleRegion.Width);
                    }
                }
            }

            if (absoluteLeft < 0)
                absoluteLeft = 0;

            ViewportManager.MoveViewportTo(absoluteLeft, absoluteTop);
        }

        internal bool ShouldAnimateColumnAdding(Column column)
        {
            return IsColumnAddingAnimationEnabled(column);
        }

        /// <summary>
        /// Called when the data source has loaded rows startIndex through endIndex. The range is
        /// clipped to the visible rows: with visible rows 10 to 30, 5 to 12 becomes 10 to 12, and
        /// 31 to 40 is ignored.
        /// </summary>
        internal void OnDataSourceRangeActualized(int startIndex, int endIndex)
        {
            int firstVisibleIndex = GetFirstVisibleIndex();
            int lastVisibleIndex = GetLastVisibleIndex();

            if (endIndex < firstVisibleIndex || startIndex > lastVisibleIndex)
            {
                return;
            }

            if (startIndex < firstVisibleIndex)
            {
                startIndex = firstVisibleIndex;
            }

            if (endIndex > lastVisibleIndex)
            {
                endIndex = lastVisibleIndex;
            }

            // Visibility is checked only after clipping, since without visible rows there is
            // nothing to animate.
            if (!RowsAreVisible())
                return;

            AnimationManager.StartActualizationAnimations(this, startIndex, endIndex, false);

            // A row count that no longer matches the model means the source grew or shrank during
            // loading, so the layout is rebuilt before the view is corrected.
            if (Adapter.GetRowCount() != Model.GetRowCount())
            {
                RefreshLayout();
            }

            CoerceView();
        }

        /// <summary>
        /// When the content shrinks below the current viewport, scrolls to the last row, so the
        /// view stays on content. With no rows it scrolls to row 0.
        /// </summary>
        private void CoerceView()
        {
            if (Model.ActualVisibleRegion.Bottom > Model.AbsoluteHeight ||
                Model.ActualVisibleRegion.Top > Model.AbsoluteHeight)
            {
                int scrollRow = Adapter.GetRowCount() - 1;
                if (scrollRow < 0)
                    scrollRow = 0;

                ScrollToRowByIndex(scrollRow);
            }
        }

        private int GetAbsoluteIndex(CellModel model)
        {
            return SpatialEngine.GetAbsoluteIndex(Model, model.Path);
        }

        /// <summary>
        /// Both edge rows must exist and have non-negative rows. Header or marker rows, which are
        /// negative, don't count as visible rows.
        /// </summary>
        private bool RowsAreVisible()
        {
            return Model.BottomRow != null && Model.TopRow != null && Model.TopRow.Row >= 0 && !(Model.BottomRow.Row < 0);
        }

        public int GetLastVisibleIndex()
        {
            return SpatialEngine.GetAbsoluteIndex(Model, Model.BottomRow);
        }

        public int GetFirstVisibleIndex()
        {
            return SpatialEngine.GetAbsoluteIndex(Model, Model.TopRow);
        }

        /// <summary>
        /// Tells the data source which rows are on screen, so it can load them. It does nothing
        /// while no source is attached.
        /// </summary>
        internal void OnVisibleRangeChanged()
        {
            if (_actualDataSource != null)
            {
                int firstVisibleIndex = GetFirstVisibleIndex();
                int lastVisibleIndex = GetLastVisibleIndex();

                _actualDataSource.FirstVisibleIndexRequested = firstVisibleIndex;
                _actualDataSource.LastVisibleIndexRequested = lastVisibleIndex;
            }
        }

        /// <summary>
        /// Tells the rendering side whether clicks need handling: worked out on each read, so a
        /// CellClicked handler added with SelectionMode None still gets its clicks.
        /// </summary>
        internal bool IsClickActionDesired { get { return ResolveIsClickActionDesired(); } }

        /// <summary>
        /// These four report whether a handler is attached to the matching event, so pointer work
        /// can be skipped when nobody listens.
        /// </summary>
        internal bool IsPreviewPointerDownDesired { get { return CellPreviewPointerDown != null; } }

        internal bool IsPreviewPointerUpDesired { get { return CellPreviewPointerUp != null; } }

        internal bool IsPointerDownDesired { get { return CellPointerDown != null; } }

        internal bool IsPointerUpDesired { get { return CellPointerUp != null; } }

        private bool ResolveIsClickActionDesired()
        {
            return SelectionMode != GridSelectionMode.None || CellClicked != null;
        }

        /// <summary>
        /// Action for when an item has been selected.
        /// </summary>
        /// <param name="item">the item to add</param>
        /// <param name="key">the primary key for the item</param>
        internal void OnRowSelected(object item, PrimaryKeyValue key)
        {
            // The flag keeps the sync listeners out while AddSelectedItem writes both collections
            // itself, which would otherwise add the key twice. The three On*Row* methods share
            // this pattern.
            IgnoreSelectionChanged = true;
            AddSelectedItem(item, key);
            IgnoreSelectionChanged = false;
        }

        /// <summary>
        /// Action for when an item has been unselected.
        /// </summary>
        /// <param name="item">the item to remove</param>
        /// <param name="key">the primary key for the item</param>
        internal void OnRowUnselected(object item, PrimaryKeyValue key)
        {
            IgnoreSelectionChanged = true;
            RemoveSelectedItem(item, key);
            IgnoreSelectionChanged = false;
        }

        internal void OnSelectedRowItemUpdated(int index, object item, PrimaryKeyValue key)
        {
            IgnoreSelectionChanged = true;
            UpdateSelectedItem(index, item, key);
            IgnoreSelectionChanged = false;
        }

        /// <summary>
        /// Event that fires when columns are auto generated.
        /// </summary>
        public event GridColumnsAutoGeneratedEventHandler ColumnsAutoGenerated;

        public event GridSelectedItemsChangedEventHandler SelectedItemsChanged;

        public event GridSelectedKeysChangedEventHandler SelectedKeysChanged;

        /// <summary>
        /// Adds the pair and raises SelectedItemsChanged and SelectedKeysChanged, each with one
        /// added entry. During a sync the collections are left as they are and only the events are
        /// raised.
        /// </summary>
        internal void AddSelectedItem(object item, PrimaryKeyValue key)
        {
            if (!_syncingSelection)
            {
                SelectedItems.Add(item);
                SelectedKeys.Add(key);
            }
            var selectedItemsArgs = new GridSelectedItemsChangedEventArgs();
            selectedItemsArgs.AddedItems = new List<object> { item };
            if (SelectedItemsChanged != null) SelectedItemsChanged(this, selectedItemsArgs);

            var selectedKeysArgs = new GridSelectedKeysChangedEventArgs();
            selectedKeysArgs.AddedKeys = new List<PrimaryKeyValue> { key };
            if (SelectedKeysChanged != null) SelectedKeysChanged(this, selectedKeysArgs);
        }

        /// <summary>
        /// Swaps the item at a selection index and raises SelectedItemsChanged with the old item
        /// removed and the new one added. SelectedKeys and SelectedKeysChanged are not touched. The
        /// old item is read before the write, so it is reported even during a sync.
        /// </summary>
        internal void UpdateSelectedItem(int index, object item, PrimaryKeyValue key)
        {
            var removed = SelectedItems.All[index];
            if (!_syncingSelection)
                SelectedItems.All[index] = item;

            var selectedItemsArgs = new GridSelectedItemsChangedEventArgs();
            selectedItemsArgs.AddedItems = new List<object> { item };
            selectedItemsArgs.RemovedItems = new List<object> { removed };
            if (SelectedItemsChanged != null) SelectedItemsChanged(this, selectedItemsArgs);
        }

        /// <summary>
        /// Removes the pair by value, not by position, and raises both change events with one
        /// removed entry.
        /// </summary>
        internal void RemoveSelectedItem(object item, PrimaryKeyValue key)
        {
            if (!_syncingSelection)
            {
                SelectedItems.Remove(item);
                SelectedKeys.Remove(key);
            }
            var selectedItemsArgs = new GridSelectedItemsChangedEventArgs();
            selectedItemsArgs.RemovedItems = new List<object> { item };
            if (SelectedItemsChanged != null) SelectedItemsChanged(this, selectedItemsArgs);

            var selectedKeysArgs = new GridSelectedKeysChangedEventArgs();
            selectedKeysArgs.RemovedKeys = new List<PrimaryKeyValue> { key };
            if (SelectedKeysChanged != null) SelectedKeysChanged(this, selectedKeysArgs);
        }

        /// <summary>
        /// The row is always redrawn. Selection is updated only when the item reference changed, so
        /// reassigning the same object keeps the row's selection.
        /// </summary>
        protected internal virtual void OnSetItem(int index, object oldItem, object newItem)
        {
            InvalidateRow(index);
            if (oldItem != newItem)
                SelectionManager.OnSetItem(index);
        }

        private void InvalidateRow(int index)
        {
            AnimationManager.StartRowDataChangeAnimations(this, index, index);
        }

        /// <summary>
        /// Selection is cleared before layout so no selection state refers to rows that no longer
        /// exist.
        /// </summary>
        protected internal virtual void OnClearItems()
        {
            SelectionManager.OnClearItems();
            RefreshLayout();
            InvalidateVisibleRows();
        }

        /// <summary>
        /// Re-runs the data animations for every row on screen. It does nothing when no rows are
        /// visible.
        /// </summary>
        public void InvalidateVisibleRows()
        {
            if (!RowsAreVisible())
                return;

            int? firstVisibleIndex = GetFirstVisibleIndex();
            int? lastVisibleIndex = GetLastVisibleIndex();

            InvalidateRows(firstVisibleIndex.Value, lastVisibleIndex.Value);

        }

        /// <summary>
        /// Clips the range to the visible rows like OnDataSourceRangeActualized, but passes true to
        /// the animation manager and refreshes positions afterwards.
        /// </summary>
        private void InvalidateRows(int startIndex, int endIndex)
        {
            int firstVisibleIndex = GetFirstVisibleIndex();
            int lastVisibleIndex = GetLastVisibleIndex();

            if (endIndex < firstVisibleIndex || startIndex > lastVisibleIndex)
            {
                return;
            }

            if (startIndex < firstVisibleIndex)
            {
                startIndex = firstVisibleIndex;
            }

            if (endIndex > lastVisibleIndex)
            {
                endIndex = lastVisibleIndex;
            }

            AnimationManager.StartActualizationAnimations(this, startIndex, endIndex, true);

            RefreshPosition();
        }

        private void InvalidateRowsBetween(RowPath startRow, RowPath endRow)
        {
            int startIndex = SpatialEngine.GetAbsoluteIndex(Model, startRow);
            int endIndex = SpatialEngine.GetAbsoluteIndex(Model, endRow);

            InvalidateRows(startIndex, endIndex);
        }

        /// <summary>
        /// The row path comes from the adapter, then effects, spatial layout and selection are
        /// shifted. The selection index is taken after the spatial engine has the new row, so rows
        /// after it move down by one.
        /// </summary>
        protected internal virtual void OnInsertItem(int index, object newItem)
        {
            var addedPath = Adapter.GetRowPathForRow(index);

            EffectManager.OnRowInsertedAt(addedPath);
            SpatialEngine.OnRowInsertedAt(addedPath, Model);
            SelectionManager.OnRowInsertedAt(SpatialEngine.GetAbsoluteIndex(Model, addedPath));

            RefreshLayout();
            InvalidateVisibleRows();
        }

        /// <summary>
        /// Mirrors OnInsertItem: the path is resolved, the modules drop the row, and the grid
        /// relayouts and refreshes the visible rows.
        /// </summary>
        protected internal virtual void OnRemoveItem(int index, object oldItem)
        {
            var removedPath = Adapter.GetRowPathForRow(index);

            EffectManager.OnRowRemovedAt(removedPath);
            SpatialEngine.OnRowRemovedAt(GridLayerController, removedPath, Model);
            SelectionManager.OnRowRemovedAt(SpatialEngine.GetAbsoluteIndex(Model, removedPath));
            RefreshLayout();
            InvalidateVisibleRows();
        }

        /// <summary>
        /// Enables reactions to leave the specified state, and enter the indicated backup state if necessary.
        /// </summary>
        /// <param name="name">Name of the state to set as active.</param>
        public void SetActiveResponsiveState(string name)
        {
            // Every state with that name is passed on in collection order. An unknown name does
            // nothing.
            for (int i = 0; i < _responsiveEngine.ResponsiveStates.Count; i++)
            {
                if (_responsiveEngine.ResponsiveStates[i].Name == name)
                {
                    SetActiveResponsiveState(_responsiveEngine.ResponsiveStates[i]);
                }
            }
        }

        /// <summary>
        /// Enables reactions to leave the specified state, and enter the indicated backup state if necessary.
        /// </summary>
        /// <param name="state">The state to set as active.</param>
        internal void SetActiveResponsiveState(ResponsiveState state)
        {
            _responsiveEngine.SetManualState(state);
        }

        #region Notification

        /// <summary>
        /// These notifications only reach an attached data source and do nothing without one.
        /// </summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifySetItem(index, oldItem, newItem);
            }
        }

        public void NotifyClearItems()
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyClearItems();
            }
        }

        public void NotifyInsertItem(int index, object newItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyInsertItem(index, newItem);
            }
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            if (_actualDataSource != null)
            {
                _actualDataSource.NotifyRemoveItem(index, oldItem);
            }
        }

        #endregion

        #region Querying

        /// <summary>
        /// Gets the index within the grid's source data that is associated with the given data item.
        /// </summary>
        /// <param name="item">The data item for which to get the associated data index.</param>
        /// <returns>The index in the data if an item with the same primary as that of the passed item is found in the grid; otherwise -1.</returns>
        public int DataIndexOfItem(object item)
        {
            // Returns -1 when no data source is attached. Otherwise the source's own lookup gives
            // the index.
            if (_actualDataSource == null)
                return -1;

            return this._actualDataSource.IndexOfItem(item);
        }

        /// <summary>
        /// Gets the index within the grid's source data that is associated with the given primary key.
        /// </summary>
        /// <param name="key">The PrimaryKey for which to get the associated index.</param>
        /// <returns>The index in the data if a data item with the same primary  key as that of the passed value is found in the grid; otherwise -1.</returns>
        [JAVASuppressWidgetMemberAttribute]
        public int DataIndexOfPrimaryKey(object[] key)
        {
            if (_actualDataSource == null)
                return -1;

            return this._actualDataSource.IndexOfKey(key);
        }

        /// <summary>
        /// Prefers the data source's key and falls back to ActualPrimaryKey when no source is
        /// attached. The selection listeners use this to turn items into keys.
        /// </summary>
        internal string[] GetResolvedPrimaryKey()
        {
            if (ActualDataSource != null)
            {
                return ActualDataSource.ActualPrimaryKey;
            }
            return ActualPrimaryKey;
        }

        #endregion

        #endregion

        #endregion
    }
}
