/*
 * Wraps a platform-neutral grid engine in a XAML control. Each settable dependency property
 * forwards its new value to the engine, and the engine's PropertyChanged notifications are copied
 * back onto the matching dependency property. XGridCurrentlyWritingPropertyName is set around each
 * forward write, so the engine's echo for that same name is ignored and not written back again.
 * The control owns a ScrollViewer whose content is the engine's cell layout panel; scroller size
 * and offset changes flow into the engine as available size and viewport, and the engine scrolls
 * back through IViewportManager. Public events hook the matching engine event only while they have
 * at least one handler.
 */
using Infragistics.Controls.DataSource;
using Infragistics.Controls.Grid;
using Infragistics.Controls.Grid.Implementation;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls
{
    /// <summary>
    /// Represents the UWP data grid control.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// The XamDataGrid control displays data from an items source or data source in rows and columns. It supports sorting, filtering, row selection, primary keys and animated column and cell changes.
    /// </para>
    /// </remarks>
    public partial class XamDataGrid : Windows.UI.Xaml.Controls.Control, IViewportManager, IExternalGrid
    {
        /// <summary>
        /// The engine instance this control wraps. It is set once in the constructor and is also
        /// reachable through Implementation and Controller, so after construction all three refer
        /// to the same object.
        /// </summary>
        private Grid.Implementation.Grid _GridImplementation = null;

        /// <summary>
        /// Created in OnCreateXamDataGrid instead of being taken from the template, so it exists
        /// and already carries its event handlers before any template is applied. OnApplyTemplate
        /// only moves this one instance between root grids; it never replaces it.
        /// </summary>
        private ScrollViewer _scroller;

        /// <summary>
        /// Internal read-only view of the engine, used by the setup code, the ActualDataSource
        /// handler, column exchange and the event wiring.
        /// </summary>
        internal Grid.Implementation.Grid Implementation
        {
            get { return _GridImplementation; }
        }

        /// <summary>
        /// Builds a fresh engine and hands it to the internal constructor, so every control created
        /// from markup gets its own engine and there is no shared state between grids.
        /// </summary>
        public XamDataGrid()
            : this(new Grid.Implementation.Grid())
        {
        }

        /// <summary>
        /// Lets internal callers supply an existing engine. The mirroring PropertyChanged handler
        /// is subscribed before OnCreateXamDataGrid runs, so engine property changes raised during
        /// the rest of setup are already copied onto the dependency properties.
        /// </summary>
        internal XamDataGrid(Grid.Implementation.Grid XGridImpl)
        {
            // Stored before any other setup, because the Implementation property used throughout
            // OnCreateXamDataGrid simply returns this field.
            _GridImplementation = XGridImpl;
            if (_GridImplementation != null)
            {
                _GridImplementation.PropertyChanged += _GridImplementation_PropertyChanged;
            }
            // All wiring of the engine, scroller, cell panel and collection properties happens
            // here, after the field is in place.
            OnCreateXamDataGrid();
        }

        /// <summary>
        /// Name of the dependency property whose change callback is currently writing to the
        /// engine, or null when no such write is in progress. Each callback sets it just before the
        /// engine assignment and clears it just after; _GridImplementation_PropertyChanged compares
        /// incoming names against it to drop the engine's echo. Only one name is held, so if
        /// writing one property makes the engine raise a change for a different property, that
        /// other change is still mirrored.
        /// </summary>
        internal string XGridCurrentlyWritingPropertyName { get; set; }

        /// <summary>
        /// The panel that lays out the cells. It is both the scroller's content and the engine's
        /// RenderingEngine, so the size it takes on determines how far the scroller can scroll.
        /// </summary>
        private Grid.Implementation.CellLayoutPanel CellLayoutPanel { get; set; }

        /// <summary>
        /// Same object as Implementation, assigned in OnCreateXamDataGrid; the scroller handlers
        /// use this name when reporting sizes and viewports to the engine.
        /// </summary>
        private Grid.Implementation.Grid Controller { get; set; }

        /// <summary>
        /// The Grid from the currently applied template that hosts the scroller. It is kept so the
        /// scroller can be detached from it when a new template is applied.
        /// </summary>
        internal Windows.UI.Xaml.Controls.Grid RootGrid { get; set; }

        private void OnCreateXamDataGrid()
        {
            // Selects the default style, which supplies the template containing PART_GRID. Without
            // a template, GetTemplateChild returns null in OnApplyTemplate and the scroller is
            // never added to the visual tree.
            DefaultStyleKey = typeof(XamDataGrid);
            // The header is rendered as a separate panel and the visibility engine gets a region
            // expansion of 2; both are fixed engine settings made here and are not exposed as
            // properties of this control.
            Implementation.VisibilityEngine.HeaderIsSeparatePanel = true;
            Implementation.VisibilityEngine.VisibleRegionExpansion = 2;
            // Columns and ResponsiveStates are published as public wrapper collections over the
            // engine's collections, while SelectedItems and SelectedKeys are the engine's own
            // objects. All four go through SetValue because their public properties have only
            // getters, and their registrations have no change callback.
            SetValue(ColumnsProperty, new GridColumnsCollection(Implementation.Columns));
            SetValue(SelectedItemsProperty, Implementation.SelectedItems);
            SetValue(SelectedKeysProperty, Implementation.SelectedKeys);
            SetValue(ResponsiveStatesProperty, new ResponsiveStatesCollection(Implementation.ResponsiveStates));

            // The engine receives this control twice, as its external object and as its
            // IExternalGrid, whose column factories and CreateLocalDataSource are implemented
            // further down. It also gets the platform services for property setting, timing ticks
            // and delayed execution before the scroller and panel are connected.
            Controller = Implementation;
            Controller.ExternalObject = this;
            Controller.ExternalGrid = this;
            Controller.PropertySetter = new Grid.Implementation.PropertySetter();
            Controller.TickProvider = new XamlTickProvider();
            Controller.DelayedExecutionManager = new Grid.Implementation.DelayedExecutionManager();

            // The scroller's four events all feed the engine: Loaded and SizeChanged report the
            // viewport size, while ViewChanging and ViewChanged report offsets, including the
            // intermediate positions raised while a scroll manipulation is still in progress.
            _scroller = new ScrollViewer();
            _scroller.ViewChanged += Scroller_ViewChanged;
            _scroller.ViewChanging += Scroller_ViewChanging;
            _scroller.SizeChanged += Scroller_SizeChanged;
            _scroller.Loaded += Scroller_Loaded;

            // The panel is created with a PresenterManager bound to the engine and is top-aligned
            // inside the scroller, so when the rows are shorter than the viewport they start at
            // the top edge.
            CellLayoutPanel = new Grid.Implementation.CellLayoutPanel(new Grid.Implementation.PresenterManager(Controller));
            CellLayoutPanel.VerticalAlignment = VerticalAlignment.Top;
            _scroller.Content = CellLayoutPanel;
            // From here on the engine renders through the panel and moves the view through this
            // control's IViewportManager implementation, which scrolls _scroller.
            Controller.RenderingEngine = CellLayoutPanel;
            Controller.ViewportManager = this;

            // ActualDataSource is captured once here and then kept current by
            // Implementation_PropertyChanged. SortDescriptions and FilterExpressions are stored as
            // the engine's own collection objects and are never reassigned, so adding or removing
            // entries through the public properties edits the engine's collections directly.
            SetValue(ActualDataSourceProperty, Implementation.ActualDataSource);
            SetValue(SortDescriptionsProperty, Implementation.SortDescriptions);
            SetValue(FilterExpressionsProperty, Implementation.FilterExpressions);
            // A second PropertyChanged subscription on the same engine, separate from the
            // mirroring handler added in the constructor; this one only watches ActualDataSource.
            Implementation.PropertyChanged += Implementation_PropertyChanged;
        }

        /// <summary>
        /// Like every settable property below, the getter and setter only touch the dependency
        /// property; the registered change callback is what pushes the value into the engine, and
        /// _GridImplementation_PropertyChanged is what pulls engine changes back in.
        /// </summary>
        public string[] DataSourceDesiredProperties
        {
            get { return (string[])GetValue(DataSourceDesiredPropertiesProperty); }
            set { SetValue(DataSourceDesiredPropertiesProperty, value); }
        }

        /// <summary>
        /// The registered default is 48. Change callbacks run only when a value actually changes,
        /// so the default is not written into the engine by itself; the engine keeps its own
        /// starting value until this property is assigned or the engine reports a change.
        /// </summary>
        public int RowHeight
        {
            get { return (int)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        /// <summary>
        /// Registered default 64; the same rule applies, the default only describes the dependency
        /// property and is not pushed to the engine until the value changes.
        /// </summary>
        public int HeaderHeight
        {
            get { return (int)GetValue(HeaderHeightProperty); }
            set { SetValue(HeaderHeightProperty, value); }
        }

        /// <summary>
        /// Stored and forwarded as the IEnumerable that was assigned, with no conversion in this
        /// control.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Registered default true; the ColumnsAutoGenerated event below is the hook for adjusting
        /// columns the engine generates.
        /// </summary>
        public bool AutoGenerateColumns
        {
            get { return (bool)GetValue(AutoGenerateColumnsProperty); }
            set { SetValue(AutoGenerateColumnsProperty, value); }
        }

        /// <summary>
        /// Registered default 1, an integer like RowHeight and HeaderHeight.
        /// </summary>
        public int RowSeparatorHeight
        {
            get { return (int)GetValue(RowSeparatorHeightProperty); }
            set { SetValue(RowSeparatorHeightProperty, value); }
        }

        public bool IsPlaceholderRenderingEnabled
        {
            get { return (bool)GetValue(IsPlaceholderRenderingEnabledProperty); }
            set { SetValue(IsPlaceholderRenderingEnabledProperty, value); }
        }

        /// <summary>
        /// Typed with the same ColumnShowingAnimationMode enum as ColumnShowingAnimationMode, so
        /// adding and showing columns choose from one set of modes.
        /// </summary>
        public ColumnShowingAnimationMode ColumnAddingAnimationMode
        {
            get { return (ColumnShowingAnimationMode)GetValue(ColumnAddingAnimationModeProperty); }
            set { SetValue(ColumnAddingAnimationModeProperty, value); }
        }

        public ColumnPropertyUpdatingAnimationMode ColumnPropertyUpdatingAnimationMode
        {
            get { return (ColumnPropertyUpdatingAnimationMode)GetValue(ColumnPropertyUpdatingAnimationModeProperty); }
            set { SetValue(ColumnPropertyUpdatingAnimationModeProperty, value); }
        }

        public CellDataLoadedAnimationMode CellDataLoadedAnimationMode
        {
            get { return (CellDataLoadedAnimationMode)GetValue(CellDataLoadedAnimationModeProperty); }
            set { SetValue(CellDataLoadedAnimationModeProperty, value); }
        }

        public RowSelectionAnimationMode RowSelectionAnimationMode
        {
            get { return (RowSelectionAnimationMode)GetValue(RowSelectionAnimationModeProperty); }
            set { SetValue(RowSelectionAnimationModeProperty, value); }
        }

        public ColumnShowingAnimationMode ColumnShowingAnimationMode
        {
            get { return (ColumnShowingAnimationMode)GetValue(ColumnShowingAnimationModeProperty); }
            set { SetValue(ColumnShowingAnimationModeProperty, value); }
        }

        public ColumnMovingAnimationMode ColumnMovingAnimationMode
        {
            get { return (ColumnMovingAnimationMode)GetValue(ColumnMovingAnimationModeProperty); }
            set { SetValue(ColumnMovingAnimationModeProperty, value); }
        }

        public ColumnHidingAnimationMode ColumnHidingAnimationMode
        {
            get { return (ColumnHidingAnimationMode)GetValue(ColumnHidingAnimationModeProperty); }
            set { SetValue(ColumnHidingAnimationModeProperty, value); }
        }

        public ColumnExchangingAnimationMode ColumnExchangingAnimationMode
        {
            get { return (ColumnExchangingAnimationMode)GetValue(ColumnExchangingAnimationModeProperty); }
            set { SetValue(ColumnExchangingAnimationModeProperty, value); }
        }

        /// <summary>
        /// A Thickness handed to the engine as is; its registered default is an all-zero Thickness.
        /// </summary>
        public Thickness Inset
        {
            get { return (Thickness)GetValue(InsetProperty); }
            set { SetValue(InsetProperty, value); }
        }

        /// <summary>
        /// Registered default None. The value is converted to the engine's own GridSelectionMode
        /// enum by numeric value in the change callback.
        /// </summary>
        public GridSelectionMode SelectionMode
        {
            get { return (GridSelectionMode)GetValue(SelectionModeProperty); }
            set { SetValue(SelectionModeProperty, value); }
        }

        /// <summary>
        /// The key the caller asks for. ActualPrimaryKey below is a separate property that the
        /// engine reports through _GridImplementation_PropertyChanged.
        /// </summary>
        public string[] PrimaryKey
        {
            get { return (string[])GetValue(PrimaryKeyProperty); }
            set { SetValue(PrimaryKeyProperty, value); }
        }

        /// <summary>
        /// The setter is internal, so outside code can only read this value; it arrives from the
        /// engine through _GridImplementation_PropertyChanged. Its change callback still writes the
        /// value back to the engine, and the guard name turns the resulting engine notification
        /// into a skipped echo.
        /// </summary>
        public string[] ActualPrimaryKey
        {
            get { return (string[])GetValue(ActualPrimaryKeyProperty); }
            internal set { SetValue(ActualPrimaryKeyProperty, value); }
        }

        /// <summary>
        /// A wrapper over the engine's column collection created once in OnCreateXamDataGrid. There
        /// is no setter and no change callback, so the collection can be edited but not replaced
        /// through this property.
        /// </summary>
        public GridColumnsCollection Columns
        {
            get { return (GridColumnsCollection)GetValue(ColumnsProperty); }
        }

        public SortDescriptionCollection SortDescriptions
        {
            get { return (SortDescriptionCollection)GetValue(SortDescriptionsProperty); }
        }

        public FilterExpressionCollection FilterExpressions
        {
            get { return (FilterExpressionCollection)GetValue(FilterExpressionsProperty); }
        }

        /// <summary>
        /// The data source the engine is actually using. It has no public setter and is refreshed
        /// whenever the engine raises a change named ActualDataSource.
        /// </summary>
        public IDataSource ActualDataSource
        {
            get { return (IDataSource)GetValue(ActualDataSourceProperty); }
        }

        public ResponsiveStatesCollection ResponsiveStates
        {
            get { return (ResponsiveStatesCollection)GetValue(ResponsiveStatesProperty); }
        }

        /// <summary>
        /// The engine's own selected-items collection, not a copy, so reading it reflects the
        /// engine's current selection.
        /// </summary>
        public GridSelectedItemsCollection SelectedItems
        {
            get { return (GridSelectedItemsCollection)GetValue(SelectedItemsProperty); }
        }

        public GridSelectedKeysCollection SelectedKeys
        {
            get { return (GridSelectedKeysCollection)GetValue(SelectedKeysProperty); }
        }

        /// <summary>
        /// Unlike the simple properties, this and the next two hold public wrapper objects. Their
        /// callbacks pass the wrapper's Implementation to the engine, and the mirroring switch has
        /// no case for them, so they flow only from this control to the engine and never back.
        /// </summary>
        public GridAnimationSettings AnimationSettings
        {
            get { return (GridAnimationSettings)GetValue(AnimationSettingsProperty); }
            set { SetValue(AnimationSettingsProperty, value); }
        }

        public GridColumnAnimationSettings ColumnAnimationSettings
        {
            get { return (GridColumnAnimationSettings)GetValue(ColumnAnimationSettingsProperty); }
            set { SetValue(ColumnAnimationSettingsProperty, value); }
        }

        public RowSeparator RowSeparator
        {
            get { return (RowSeparator)GetValue(RowSeparatorProperty); }
            set { SetValue(RowSeparatorProperty, value); }
        }

        /// <summary>
        /// Copies an engine property onto the matching dependency property. A name equal to
        /// XGridCurrentlyWritingPropertyName means the change came from this control's own
        /// callback, so it returns without writing it back. Otherwise the public setter is used,
        /// whose callback sets the guard and writes the same value into the engine. Example: the
        /// engine changes RowHeight to 40; RowHeight is set to 40, the callback writes 40 to the
        /// engine with the guard set to RowHeight, and any echo is dropped here. Names without a
        /// case are ignored.
        /// </summary>
        private void _GridImplementation_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            string propertyName = args.PropertyName;
            // The comparison is by exact string, so the case labels and the names set in the
            // callbacks must match the engine's property names character for character.
            if (propertyName == XGridCurrentlyWritingPropertyName)
            {
                return;
            }

            switch (propertyName)
            {
                case "DataSourceDesiredProperties":
                    DataSourceDesiredProperties = _GridImplementation.DataSourceDesiredProperties;
                    break;
                case "RowHeight":
                    RowHeight = _GridImplementation.RowHeight;
                    break;
                case "HeaderHeight":
                    HeaderHeight = _GridImplementation.HeaderHeight;
                    break;
                case "ItemsSource":
                    ItemsSource = _GridImplementation.ItemsSource;
                    break;
                case "AutoGenerateColumns":
                    AutoGenerateColumns = _GridImplementation.AutoGenerateColumns;
                    break;
                case "RowSeparatorHeight":
                    RowSeparatorHeight = _GridImplementation.RowSeparatorHeight;
                    break;
                case "IsPlaceholderRenderingEnabled":
                    IsPlaceholderRenderingEnabled = _GridImplementation.IsPlaceholderRenderingEnabled;
                    break;
                // The engine's enums are cast into the public enums by numeric value, so each pair
                // of enums must keep members with matching values for the mapping to stay correct.
                // ColumnAddingAnimationMode maps onto the public ColumnShowingAnimationMode type.
                case "ColumnAddingAnimationMode":
                    ColumnAddingAnimationMode = (ColumnShowingAnimationMode)_GridImplementation.ColumnAddingAnimationMode;
                    break;
                case "ColumnPropertyUpdatingAnimationMode":
                    ColumnPropertyUpdatingAnimationMode = (ColumnPropertyUpdatingAnimationMode)_GridImplementation.ColumnPropertyUpdatingAnimationMode;
                    break;
                case "CellDataLoadedAnimationMode":
                    CellDataLoadedAnimationMode = (CellDataLoadedAnimationMode)_GridImplementation.CellDataLoadedAnimationMode;
                    break;
                case "RowSelectionAnimationMode":
                    RowSelectionAnimationMode = (RowSelectionAnimationMode)_GridImplementation.RowSelectionAnimationMode;
                    break;
                case "ColumnShowingAnimationMode":
                    ColumnShowingAnimationMode = (ColumnShowingAnimationMode)_GridImplementation.ColumnShowingAnimationMode;
                    break;
                case "ColumnMovingAnimationMode":
                    ColumnMovingAnimationMode = (ColumnMovingAnimationMode)_GridImplementation.ColumnMovingAnimationMode;
                    break;
                case "ColumnHidingAnimationMode":
                    ColumnHidingAnimationMode = (ColumnHidingAnimationMode)_GridImplementation.ColumnHidingAnimationMode;
                    break;
                case "ColumnExchangingAnimationMode":
                    ColumnExchangingAnimationMode = (ColumnExchangingAnimationMode)_GridImplementation.ColumnExchangingAnimationMode;
                    break;
                case "Inset":
                    Inset = _GridImplementation.Inset;
                    break;
                case "SelectionMode":
                    SelectionMode = (GridSelectionMode)_GridImplementation.SelectionMode;
                    break;
                case "PrimaryKey":
                    PrimaryKey = _GridImplementation.PrimaryKey;
                    break;
                // Assigning through the internal setter is the only route by which
                // ActualPrimaryKey changes from inside this control.
                case "ActualPrimaryKey":
                    ActualPrimaryKey = _GridImplementation.ActualPrimaryKey;
                    break;
            }
        }

        /// <summary>
        /// Both export methods return whatever the engine produces; the serialized form is a string
        /// built entirely by the engine.
        /// </summary>
        public Grid.ExportData.VisualModelExport ExportVisualModel()
        {
            return _GridImplementation.ExportVisualModel();
        }

        public string ExportSerializedVisualModel()
        {
            return _GridImplementation.ExportSerializedVisualModel();
        }

        /// <summary>
        /// Row and column positions are doubles and are passed to the engine unchanged; this
        /// wrapper does no rounding or range checking of its own.
        /// </summary>
        public void ScrollToRowByIndex(double rowNumber)
        {
            _GridImplementation.ScrollToRowByIndex(rowNumber);
        }

        /// <summary>
        /// The boolean result comes from the engine unchanged; ScrollToPrimaryKey passes the key
        /// values array through in the same way.
        /// </summary>
        public bool ScrollToItem(object item)
        {
            return _GridImplementation.ScrollToItem(item);
        }

        public bool ScrollToPrimaryKey(object[] key)
        {
            return _GridImplementation.ScrollToPrimaryKey(key);
        }

        public void ScrollToColumnByIndex(double columnNumber)
        {
            _GridImplementation.ScrollToColumnByIndex(columnNumber);
        }

        public void SetActiveResponsiveState(string name)
        {
            _GridImplementation.SetActiveResponsiveState(name);
        }

        /// <summary>
        /// Each of these notifications forwards its index and items to the engine exactly as given,
        /// with no validation in this control.
        /// </summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            _GridImplementation.NotifySetItem(index, oldItem, newItem);
        }

        public void NotifyClearItems()
        {
            _GridImplementation.NotifyClearItems();
        }

        public void NotifyInsertItem(int index, object newItem)
        {
            _GridImplementation.NotifyInsertItem(index, newItem);
        }

        public void NotifyRemoveItem(int index, object oldItem)
        {
            _GridImplementation.NotifyRemoveItem(index, oldItem);
        }

        /// <summary>
        /// Returns the engine's index for the item or key with no translation; any not-found value
        /// is whatever the engine returns.
        /// </summary>
        public int DataIndexOfItem(object item)
        {
            return _GridImplementation.DataIndexOfItem(item);
        }

        public int DataIndexOfPrimaryKey(object[] key)
        {
            return _GridImplementation.DataIndexOfPrimaryKey(key);
        }

        /// <summary>
        /// Delegates to the engine only; unlike Flush, it does not force a XAML layout pass
        /// afterwards.
        /// </summary>
        public void Refresh()
        {
            _GridImplementation.Refresh();
        }

        /// <summary>
        /// Handles only ActualDataSource, which has no case in the mirroring switch and no public
        /// setter, so SetValue on the registered property is used directly. The value is read from
        /// the engine rather than taken from the event arguments.
        /// </summary>
        private void Implementation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ActualDataSource")
            {
                SetValue(ActualDataSourceProperty, Implementation.ActualDataSource);
            }
        }

        /// <summary>
        /// Loaded is the first point at which the viewport size is known. The size is floored to
        /// whole pixels before it is reported, and scroll bars are switched to Auto only after this
        /// first report, so they appear only when the content exceeds the viewport.
        /// </summary>
        private void Scroller_Loaded(object sender, RoutedEventArgs e)
        {
            Controller.SizeChanged(Math.Floor(_scroller.ViewportWidth), Math.Floor(_scroller.ViewportHeight));
            _scroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            _scroller.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        /// <summary>
        /// Reports both size and viewport on every resize, without the equality check used in
        /// UpdateViewportFromScroller. The viewport is given as left, top, right, bottom: with
        /// offsets 100 and 250 and a viewport of 400.6 by 300, it is 100, 250, 500.6, 550, while
        /// the reported size is the floored 400 by 300.
        /// </summary>
        private void Scroller_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Controller.SizeChanged(Math.Floor(_scroller.ViewportWidth), Math.Floor(_scroller.ViewportHeight));
            Controller.SetViewport(_scroller.HorizontalOffset, _scroller.VerticalOffset, _scroller.HorizontalOffset + _scroller.ViewportWidth, _scroller.VerticalOffset + _scroller.ViewportHeight);
        }

        /// <summary>
        /// ViewChanging fires while a manipulation is still under way, so the engine is told about
        /// intermediate positions and can render them before ViewChanged reports the final one.
        /// </summary>
        private void Scroller_ViewChanging(object sender, ScrollViewerViewChangingEventArgs e)
        {
            UpdateViewportFromScroller();
        }

        private void Scroller_ViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            UpdateViewportFromScroller();
        }

        /// <summary>
        /// Compares the floored viewport size with the engine's AvailableWidth and AvailableHeight
        /// and calls SizeChanged only on a difference, so ordinary scrolling reports just the new
        /// viewport. Example: the engine holds 400 by 300 and the viewport is 400.7 by 300.2; both
        /// floors match, so only SetViewport runs. The viewport edges themselves use the unfloored
        /// width and height.
        /// </summary>
        private void UpdateViewportFromScroller()
        {
            double width = Math.Floor(_scroller.ViewportWidth);
            double height = Math.Floor(_scroller.ViewportHeight);
            if (width != Controller.AvailableWidth || height != Controller.AvailableHeight)
            {
                Controller.SizeChanged(width, height);
            }
            Controller.SetViewport(_scroller.HorizontalOffset, _scroller.VerticalOffset, _scroller.HorizontalOffset + _scroller.ViewportWidth, _scroller.VerticalOffset + _scroller.ViewportHeight);
        }

        /// <summary>
        /// Detaches the scroller from the previous template's root before looking up the new one,
        /// because an element can have only one parent and adding it again while still attached
        /// elsewhere would fail. If the new template has no Grid named PART_GRID, RootGrid becomes
        /// null and the scroller stays detached until a later template provides one.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (RootGrid != null)
            {
                RootGrid.Children.Remove(_scroller);
            }
            RootGrid = GetTemplateChild("PART_GRID") as Windows.UI.Xaml.Controls.Grid;
            if (RootGrid != null)
            {
                RootGrid.Children.Add(_scroller);
            }
        }

        /// <summary>
        /// Called by the engine to move the view. The integer coordinates become horizontal and
        /// vertical offsets, and the resulting view change returns to the engine through
        /// Scroller_ViewChanging and Scroller_ViewChanged.
        /// </summary>
        void IViewportManager.MoveViewportTo(int x, int y)
        {
            _scroller.ScrollToHorizontalOffset(x);
            _scroller.ScrollToVerticalOffset(y);
        }

        /// <summary>
        /// Does nothing when either column is null; otherwise passes both columns' engine objects,
        /// so the engine works only with the inner column types.
        /// </summary>
        public void ExchangeColumn(Column newColumn, Column existingColumn)
        {
            if (newColumn == null || existingColumn == null)
            {
                return;
            }
            Implementation.ExchangeColumn(newColumn.Implementation, existingColumn.Implementation);
        }

        /// <summary>
        /// Builds a local data source over the given object. An object that is not IEnumerable
        /// yields a source whose ItemsSource is null instead of raising an error here.
        /// </summary>
        IDataSource IExternalGrid.CreateLocalDataSource(object itemsSource)
        {
            return new LocalDataSource() { ItemsSource = itemsSource as IEnumerable };
        }

        /// <summary>
        /// Invalidates the scroller's measure so that the next layout pass re-reads the content
        /// size and updates the scrollable extent and scroll bars.
        /// </summary>
        void IExternalGrid.OnContentSizeChanged()
        {
            _scroller.InvalidateMeasure();
        }

        #region Registered Object Events

        /// <summary>
        /// Fires when the SelectedItems collection changes.
        /// </summary>
        /// <remarks>
        /// <para>This event fires whenever the SelectedItems collection changes and provides a reference to the new collection and information about how it changed.</para>
        /// <para class="body">This event occurs when the selection state of rows is altered.</para>
        /// </remarks>
        /// <seealso cref="SelectedItems"/>
        /// <seealso cref="SelectedKeys"/>
        /// <seealso cref="SelectedKeysChanged"/> 
        public event GridSelectedItemsChangedEventHandler SelectedItemsChanged
        {
            // Subscribes to the engine only on the change from no handlers to one, and
            // unsubscribes only when the last handler is removed. hadHandler is captured before
            // the delegate changes so that transition can be detected. Adding two handlers and
            // removing one keeps the engine subscription; removing the second drops it. Every
            // event below repeats this pattern.
            add
            {
                bool hadHandler = _selectedItemsChanged != null;
                _selectedItemsChanged += value;
                if (_selectedItemsChanged != null && !hadHandler)
                {
                    Implementation.SelectedItemsChanged += Implementation_SelectedItemsChanged;
                }
            }
            remove
            {
                bool hadHandler = _selectedItemsChanged != null;
                _selectedItemsChanged -= value;
                if (_selectedItemsChanged == null && hadHandler)
                {
                    Implementation.SelectedItemsChanged -= Implementation_SelectedItemsChanged;
                }
            }
        }
        private GridSelectedItemsChangedEventHandler _selectedItemsChanged;

        /// <summary>
        /// Raised by the engine; forwards to the public handlers with this control as sender and
        /// wraps the engine's arguments in the public event argument type.
        /// </summary>
        private void Implementation_SelectedItemsChanged(object sender, Grid.Implementation.GridSelectedItemsChangedEventArgs args)
        {
            if (_selectedItemsChanged != null)
            {
                _selectedItemsChanged(this, new Grid.GridSelectedItemsChangedEventArgs(args));
            }
        }

        /// <summary>
        /// Fires when the SelectedKeys collection changes.
        /// </summary>
        /// <remarks>
        /// <para>This event fires whenever the SelectedKeys collection changes and provides a reference to the new collection and information about how it changed.</para>
        /// <para class="body">This event occurs when the selection state of rows is altered.</para>
        /// </remarks>
        /// <seealso cref="SelectedKeys"/>
        /// <seealso cref="SelectedItems"/>
        /// <seealso cref="SelectedItemsChanged"/> 
        public event GridSelectedKeysChangedEventHandler SelectedKeysChanged
        {
            add
            {
                bool hadHandler = _selectedKeysChanged != null;
                _selectedKeysChanged += value;
                if (_selectedKeysChanged != null && !hadHandler)
                {
                    Implementation.SelectedKeysChanged += Implementation_SelectedKeysChanged;
                }
            }
            remove
            {
                bool hadHandler = _selectedKeysChanged != null;
                _selectedKeysChanged -= value;
                if (_selectedKeysChanged == null && hadHandler)
                {
                    Implementation.SelectedKeysChanged -= Implementation_SelectedKeysChanged;
                }
            }
        }
        private GridSelectedKeysChangedEventHandler _selectedKeysChanged;

        /// <summary>
        /// Same forwarding as for selected items, with the keys argument type wrapped instead.
        /// </summary>
        private void Implementation_SelectedKeysChanged(object sender, Grid.Implementation.GridSelectedKeysChangedEventArgs args)
        {
            if (_selectedKeysChanged != null)
            {
                _selectedKeysChanged(this, new Grid.GridSelectedKeysChangedEventArgs(args));
            }
        }

        /// <summary>
        /// Fires when cell is single clicked.
        /// </summary>
        /// <remarks>
        /// <para>This event triggers when a cell is single clicked and provides information about the row, column, and cell on which the event occurred.</para>
        /// </remarks>
        /// <seealso cref="CellMouseDownEvent"/>
        /// <seealso cref="CellMouseUpEvent"/>
        public event GridCellEventHandler CellClicked
        {
            add
            {
                bool hadHandler = _cellClicked != null;
                _cellClicked += value;
                if (_cellClicked != null && !hadHandler)
                {
                    Implementation.CellClicked += Implementation_CellClicked;
                }
            }
            remove
            {
                bool hadHandler = _cellClicked != null;
                _cellClicked -= value;
                if (_cellClicked == null && hadHandler)
                {
                    Implementation.CellClicked -= Implementation_CellClicked;
                }
            }
        }
        private GridCellEventHandler _cellClicked;

        /// <summary>
        /// Wraps the engine's cell arguments in the public GridCellEventArgs and reports this
        /// control as the sender.
        /// </summary>
        private void Implementation_CellClicked(object sender, Grid.Implementation.GridCellEventArgs args)
        {
            if (_cellClicked != null)
            {
                _cellClicked(this, new Grid.GridCellEventArgs(args));
            }
        }

        /// <summary>
        /// Occurs when a mouse button is pressed while the mouse pointer is over a cell.
        /// </summary>
        /// <remarks>
        /// <para>This event fires whenever the user presses the mouse over a cell. It provides information about the row, column, and cell over which the event occurred.</para>
        /// </remarks>
        /// <seealso cref="CellMouseUpEvent"/>
        /// <seealso cref="CellClicked"/>
        public event GridCellEventHandler CellMouseDownEvent
        {
            // The public event is named for the mouse, but the engine event it hooks is
            // CellPointerDown; the mouse-up event below hooks CellPointerUp in the same way.
            add
            {
                bool hadHandler = _cellMouseDownEvent != null;
                _cellMouseDownEvent += value;
                if (_cellMouseDownEvent != null && !hadHandler)
                {
                    Implementation.CellPointerDown += Implementation_CellMouseDown;
                }
            }
            remove
            {
                bool hadHandler = _cellMouseDownEvent != null;
                _cellMouseDownEvent -= value;
                if (_cellMouseDownEvent == null && hadHandler)
                {
                    Implementation.CellPointerDown -= Implementation_CellMouseDown;
                }
            }
        }
        private GridCellEventHandler _cellMouseDownEvent;

        private void Implementation_CellMouseDown(object sender, Grid.Implementation.GridCellEventArgs args)
        {
            if (_cellMouseDownEvent != null)
            {
                _cellMouseDownEvent(this, new Grid.GridCellEventArgs(args));
            }
        }

        /// <summary>
        /// Occurs when a mouse button is released while the mouse pointer is over a cell.
        /// </summary>
        /// <remarks>
        /// <para>This event fires whenever the user releases the mouse over a cell. It provides information about the row, column, and cell over which the event occurred.</para>
        /// </remarks>
        /// <seealso cref="CellMouseDownEvent"/>
        /// <seealso cref="CellClicked"/>
        public event GridCellEventHandler CellMouseUpEvent
        {
            add
            {
                bool hadHandler = _cellMouseUpEvent != null;
                _cellMouseUpEvent += value;
                if (_cellMouseUpEvent != null && !hadHandler)
                {
                    Implementation.CellPointerUp += Implementation_CellMouseUp;
                }
            }
            remove
            {
                bool hadHandler = _cellMouseUpEvent != null;
                _cellMouseUpEvent -= value;
                if (_cellMouseUpEvent == null && hadHandler)
                {
                    Implementation.CellPointerUp -= Implementation_CellMouseUp;
                }
            }
        }
        private GridCellEventHandler _cellMouseUpEvent;

        /// <summary>
        /// Forwards the engine's pointer-up notification under the public mouse-up name with
        /// wrapped arguments.
        /// </summary>
        private void Implementation_CellMouseUp(object sender, Grid.Implementation.GridCellEventArgs args)
        {
            if (_cellMouseUpEvent != null)
            {
                _cellMouseUpEvent(this, new Grid.GridCellEventArgs(args));
            }
        }

        /// <summary>
        /// Fires after data source items have been bound to columns when the AutoGenerateColumns property is set to true.
        /// </summary>
        /// <remarks>
        /// <para>This event triggers after properties on the columns are resolved by default or explicitly if the property path is known ahead of time.  This event is particularly useful when you need an easy way to update data/column properties before the grid resolves it's column based logic.  For example you can set the HeaderText, Formatter, Width and BindingPath for a dynamically generated column based on several things (i.e. user roles, dynamically associated databases).</para>
        /// </remarks>
        /// <seealso cref="TextColumn"/>
        /// <seealso cref="NumericColumn"/>
        /// <seealso cref="DateTimeColumn"/>
        /// <seealso cref="ImageColumn"/>
        /// <seealso cref="TemplateColumn"/>
        public event GridColumnsAutoGeneratedEventHandler ColumnsAutoGenerated
        {
            // Same on-demand subscription, so the engine's ColumnsAutoGenerated is only hooked
            // while someone is listening here.
            add
            {
                bool hadHandler = _columnsAutoGenerated != null;
                _columnsAutoGenerated += value;
                if (_columnsAutoGenerated != null && !hadHandler)
                {
                    Implementation.ColumnsAutoGenerated += Implementation_ColumnsAutoGenerated;
                }
            }
            remove
            {
                bool hadHandler = _columnsAutoGenerated != null;
                _columnsAutoGenerated -= value;
                if (_columnsAutoGenerated == null && hadHandler)
                {
                    Implementation.ColumnsAutoGenerated -= Implementation_ColumnsAutoGenerated;
                }
            }
        }
        private GridColumnsAutoGeneratedEventHandler _columnsAutoGenerated;

        /// <summary>
        /// Handlers receive wrapped arguments and can adjust the generated columns before the
        /// engine continues with its column logic.
        /// </summary>
        private void Implementation_ColumnsAutoGenerated(object sender, Grid.Implementation.GridColumnsAutoGeneratedEventArgs args)
        {
            if (_columnsAutoGenerated != null)
            {
                _columnsAutoGenerated(this, new Grid.GridColumnsAutoGeneratedEventArgs(args));
            }
        }
        #endregion // Registered Event Members

        /// <summary>
        /// Each factory builds the public column wrapper with the given key and returns its engine
        /// object. The wrapper itself is not stored by this control.
        /// </summary>
        Grid.Implementation.TextColumn IExternalGrid.CreateTextColumn(string key)
        {
            TextColumn col = new TextColumn() { Key = key };
            return col.Implementation;
        }

        Grid.Implementation.NumericColumn IExternalGrid.CreateNumericColumn(string key)
        {
            NumericColumn col = new NumericColumn() { Key = key };
            return col.Implementation;
        }

        Grid.Implementation.DateTimeColumn IExternalGrid.CreateDateTimeColumn(string key)
        {
            DateTimeColumn col = new DateTimeColumn() { Key = key };
            return col.Implementation;
        }

        Grid.Implementation.ImageColumn IExternalGrid.CreateImageColumn(string key)
        {
            ImageColumn col = new ImageColumn() { Key = key };
            return col.Implementation;
        }

        Grid.Implementation.TemplateColumn IExternalGrid.CreateTemplateColumn(string key)
        {
            TemplateColumn col = new TemplateColumn() { Key = key };
            return col.Implementation;
        }
        /// <summary>
        /// Forces all changes to the XamDataGrid to be applied.
        /// </summary>
        public void Flush()
        {
            // The engine applies its pending changes first; UpdateLayout then runs measure and
            // arrange synchronously, so the visual tree reflects those changes before Flush
            // returns.
            _GridImplementation.Flush();

            //ensure XAML view gets refreshed as well.
            UpdateLayout();
        }

        /// <summary>
        /// Every change callback follows the same steps: cast sender back to this control, set the
        /// guard name, write the new value into the engine, then clear the guard. Clearing it
        /// matters; if it stayed set, a later genuine engine change of this property would be
        /// skipped by the mirroring handler.
        /// </summary>
        public static readonly DependencyProperty DataSourceDesiredPropertiesProperty = DependencyProperty.Register("DataSourceDesiredProperties", typeof(string[]), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "DataSourceDesiredProperties";
            grid._GridImplementation.DataSourceDesiredProperties = (string[])e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// The metadata default must be an int to match the registered type; it is unboxed straight
        /// into the engine's RowHeight.
        /// </summary>
        public static readonly DependencyProperty RowHeightProperty = DependencyProperty.Register("RowHeight", typeof(int), typeof(XamDataGrid), new PropertyMetadata(48, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "RowHeight";
            grid._GridImplementation.RowHeight = (int)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty HeaderHeightProperty = DependencyProperty.Register("HeaderHeight", typeof(int), typeof(XamDataGrid), new PropertyMetadata(64, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "HeaderHeight";
            grid._GridImplementation.HeaderHeight = (int)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// Forwarded unchanged; the engine decides how the enumerable is turned into a data source.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ItemsSource";
            grid._GridImplementation.ItemsSource = (IEnumerable)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register("AutoGenerateColumns", typeof(bool), typeof(XamDataGrid), new PropertyMetadata(true, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "AutoGenerateColumns";
            grid._GridImplementation.AutoGenerateColumns = (bool)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty RowSeparatorHeightProperty = DependencyProperty.Register("RowSeparatorHeight", typeof(int), typeof(XamDataGrid), new PropertyMetadata(1, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "RowSeparatorHeight";
            grid._GridImplementation.RowSeparatorHeight = (int)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty IsPlaceholderRenderingEnabledProperty = DependencyProperty.Register("IsPlaceholderRenderingEnabled", typeof(bool), typeof(XamDataGrid), new PropertyMetadata(true, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "IsPlaceholderRenderingEnabled";
            grid._GridImplementation.IsPlaceholderRenderingEnabled = (bool)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// Two casts are needed: the boxed value is first unboxed to the public enum, then
        /// converted by numeric value to the engine's enum of the same name.
        /// </summary>
        public static readonly DependencyProperty ColumnAddingAnimationModeProperty = DependencyProperty.Register("ColumnAddingAnimationMode", typeof(ColumnShowingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnShowingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnAddingAnimationMode";
            grid._GridImplementation.ColumnAddingAnimationMode = (Grid.Implementation.ColumnShowingAnimationMode)(ColumnShowingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty ColumnPropertyUpdatingAnimationModeProperty = DependencyProperty.Register("ColumnPropertyUpdatingAnimationMode", typeof(ColumnPropertyUpdatingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnPropertyUpdatingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnPropertyUpdatingAnimationMode";
            grid._GridImplementation.ColumnPropertyUpdatingAnimationMode = (Grid.Implementation.ColumnPropertyUpdatingAnimationMode)(ColumnPropertyUpdatingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty CellDataLoadedAnimationModeProperty = DependencyProperty.Register("CellDataLoadedAnimationMode", typeof(CellDataLoadedAnimationMode), typeof(XamDataGrid), new PropertyMetadata(CellDataLoadedAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "CellDataLoadedAnimationMode";
            grid._GridImplementation.CellDataLoadedAnimationMode = (Grid.Implementation.CellDataLoadedAnimationMode)(CellDataLoadedAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty RowSelectionAnimationModeProperty = DependencyProperty.Register("RowSelectionAnimationMode", typeof(RowSelectionAnimationMode), typeof(XamDataGrid), new PropertyMetadata(RowSelectionAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "RowSelectionAnimationMode";
            grid._GridImplementation.RowSelectionAnimationMode = (Grid.Implementation.RowSelectionAnimationMode)(RowSelectionAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty ColumnShowingAnimationModeProperty = DependencyProperty.Register("ColumnShowingAnimationMode", typeof(ColumnShowingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnShowingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnShowingAnimationMode";
            grid._GridImplementation.ColumnShowingAnimationMode = (Grid.Implementation.ColumnShowingAnimationMode)(ColumnShowingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty ColumnMovingAnimationModeProperty = DependencyProperty.Register("ColumnMovingAnimationMode", typeof(ColumnMovingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnMovingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnMovingAnimationMode";
            grid._GridImplementation.ColumnMovingAnimationMode = (Grid.Implementation.ColumnMovingAnimationMode)(ColumnMovingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty ColumnHidingAnimationModeProperty = DependencyProperty.Register("ColumnHidingAnimationMode", typeof(ColumnHidingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnHidingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnHidingAnimationMode";
            grid._GridImplementation.ColumnHidingAnimationMode = (Grid.Implementation.ColumnHidingAnimationMode)(ColumnHidingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty ColumnExchangingAnimationModeProperty = DependencyProperty.Register("ColumnExchangingAnimationMode", typeof(ColumnExchangingAnimationMode), typeof(XamDataGrid), new PropertyMetadata(ColumnExchangingAnimationMode.Auto, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ColumnExchangingAnimationMode";
            grid._GridImplementation.ColumnExchangingAnimationMode = (Grid.Implementation.ColumnExchangingAnimationMode)(ColumnExchangingAnimationMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// The default Thickness is all zero; the value reaches the engine only when it changes
        /// from that default.
        /// </summary>
        public static readonly DependencyProperty InsetProperty = DependencyProperty.Register("Inset", typeof(Thickness), typeof(XamDataGrid), new PropertyMetadata(default(Thickness), (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "Inset";
            grid._GridImplementation.Inset = (Thickness)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// GridSelectionMode.None is the default, so row selection stays off until this property is
        /// set to another mode.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register("SelectionMode", typeof(GridSelectionMode), typeof(XamDataGrid), new PropertyMetadata(GridSelectionMode.None, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "SelectionMode";
            grid._GridImplementation.SelectionMode = (Grid.Implementation.GridSelectionMode)(GridSelectionMode)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        public static readonly DependencyProperty PrimaryKeyProperty = DependencyProperty.Register("PrimaryKey", typeof(string[]), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "PrimaryKey";
            grid._GridImplementation.PrimaryKey = (string[])e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// Reached both from the internal setter, when mirroring an engine change, and from any
        /// direct SetValue; either way the engine is written with the guard set.
        /// </summary>
        public static readonly DependencyProperty ActualPrimaryKeyProperty = DependencyProperty.Register("ActualPrimaryKey", typeof(string[]), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            grid.XGridCurrentlyWritingPropertyName = "ActualPrimaryKey";
            grid._GridImplementation.ActualPrimaryKey = (string[])e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// These read-only collection properties have no change callback. Their values are set once
        /// in OnCreateXamDataGrid, and replacing one through SetValue would change only the
        /// dependency property and would not reach the engine.
        /// </summary>
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(GridColumnsCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty SortDescriptionsProperty = DependencyProperty.Register("SortDescriptions", typeof(SortDescriptionCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty FilterExpressionsProperty = DependencyProperty.Register("FilterExpressions", typeof(FilterExpressionCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        /// <summary>
        /// Kept current by Implementation_PropertyChanged rather than by a callback, because the
        /// value always originates in the engine.
        /// </summary>
        public static readonly DependencyProperty ActualDataSourceProperty = DependencyProperty.Register("ActualDataSource", typeof(IDataSource), typeof(XamDataGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty ResponsiveStatesProperty = DependencyProperty.Register("ResponsiveStates", typeof(ResponsiveStatesCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register("SelectedItems", typeof(GridSelectedItemsCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedKeysProperty = DependencyProperty.Register("SelectedKeys", typeof(GridSelectedKeysCollection), typeof(XamDataGrid), new PropertyMetadata(null));

        /// <summary>
        /// A null value clears the engine's settings; otherwise the wrapper's Implementation is
        /// passed, so the engine holds the inner object and not the wrapper.
        /// </summary>
        public static readonly DependencyProperty AnimationSettingsProperty = DependencyProperty.Register("AnimationSettings", typeof(GridAnimationSettings), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            GridAnimationSettings settings = (GridAnimationSettings)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = "AnimationSettings";
            grid._GridImplementation.AnimationSettings = settings == null ? null : settings.Implementation;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// Column animation settings are unwrapped the same way, with null passed through as null.
        /// </summary>
        public static readonly DependencyProperty ColumnAnimationSettingsProperty = DependencyProperty.Register("ColumnAnimationSettings", typeof(GridColumnAnimationSettings), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            GridColumnAnimationSettings settings = (GridColumnAnimationSettings)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = "ColumnAnimationSettings";
            grid._GridImplementation.ColumnAnimationSettings = settings == null ? null : settings.Implementation;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));

        /// <summary>
        /// A null separator clears the engine's separator; otherwise only the separator's
        /// Implementation reaches the engine.
        /// </summary>
        public static readonly DependencyProperty RowSeparatorProperty = DependencyProperty.Register("RowSeparator", typeof(RowSeparator), typeof(XamDataGrid), new PropertyMetadata(null, (sender, e) =>
        {
            XamDataGrid grid = (XamDataGrid)sender;
            RowSeparator separator = (RowSeparator)e.NewValue;
            grid.XGridCurrentlyWritingPropertyName = "RowSeparator";
            grid._GridImplementation.RowSeparator = separator == null ? null : separator.Implementation;
            grid.XGridCurrentlyWritingPropertyName = null;
        }));
    }
}
