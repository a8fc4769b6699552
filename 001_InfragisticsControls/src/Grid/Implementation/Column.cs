/*
 * Defines the shared base for grid columns: per-column settings such as padding, titles, selection
 * background, width, visibility and header, most of whose setters raise OnPropertyChanged only
 * when the stored value actually differs. PropertyUpdatedOverride, the update hook, resolves
 * dependent values such as ActualTitle, ActualSelectedBackground and the header's Auto alignments,
 * then relays the change to cells through ColumnCellsPropertyUpdating. The header is a separate
 * definition whose own updates are forwarded through ColumnHeaderCellsPropertyUpdating, as are
 * named header values kept in a lazily created dictionary. When cells are attached and bound,
 * OnAttaching and OnDataBind copy padding, the resolved selection brush, the original value and
 * the selection status onto each cell model.
 */
using System.Runtime.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Controls.Grid;
using System.ComponentModel;
namespace Infragistics.Controls.Grid.Implementation
{
    #region Column
    /// <summary>
    /// Represents a column in the grid.
    /// </summary>
	/// <exclude/>
    abstract class Column : DefinitionBase
    {
        #region Members
        /// <summary>
        /// Shared by every Column instance, including derived ones; each constructor takes the
        /// current value and then increments it, so ids run 0, 1, 2 and so on in construction order
        /// within the process.
        /// </summary>
        static long _currentUniqueId;
        /// <summary>
        /// Stays null until the first SetNamedHeaderValue; the Has, Get and Remove methods treat
        /// null as empty, while InternalNamedHeaderValues may hand it out as null.
        /// </summary>
        private Infragistics.FastIterationDictionary<string, object> _namedHeaderValues;
        #endregion Members
        #region Constructor
        public Column()
        {
            // Field initializers have already set the flag to false before this body runs; raising
            // it only around the first Header assignment makes the Header case of
            // PropertyUpdatedOverride skip ReplayUserProperties for this default TextHeader, while
            // headers assigned later are replayed.
            _dontReplayHeaderProperties = true;
            this.Header = new TextHeader();
            _dontReplayHeaderProperties = false;
            // Pairs the internal header with a TextHeader from the outer Controls namespace
            // through its ExternalObject.
            this.Header.ExternalObject = new Infragistics.Controls.TextHeader();
            
            // Both Determine methods are virtual, so a derived override such as ImageColumn's
            // already runs here, before the derived constructor body; ImageColumn calls both again
            // at the end of its own constructor.
            ActualHorizontalAlignment = DetermineHorizontalAlignment();
            ActualVerticalAlignment = DetermineVerticalAlignment();

            // Starts from the same fallback that UpdateSelectedBackgroundColor uses whenever
            // SelectedBackground is null.
            this.ActualSelectedBackground = this.GetDefaultSelectedBackground();

            this.UniqueId = _currentUniqueId++;
        }
        #endregion Constructor
        #region Overrides

        /// <summary>
        /// Returns the default value for the cell selection background.
        /// </summary>
        /// <returns></returns>
        protected virtual Windows.UI.Xaml.Media.Brush GetDefaultSelectedBackground()
        {
            return GridStyleRepository.DefaultSelectedBackground;
        }


        #endregion Overrides
        #region Properties
        /// <summary>
        /// If multiple columns of the same name exist, this is used to disambiguate.
        /// </summary>
        internal long UniqueId { get; set; }


        #region State

        internal const string StatePropertyName = "State";
        private ColumnStates _state;
        /// <summary>
        /// Gets or sets the state of the column. Used by the grid during rendering.
        /// </summary>
        internal ColumnStates State
        {
            get
            {
                return _state;
            }
            set
            {
                // Store first, then compare with the previous value and raise OnPropertyChanged
                // with old and new values only on a real change, so assigning the current value
                // again is silent; the other notifying setters here follow the same order.
                var oldValue = this._state;
                this._state = value;
                if (this._state != oldValue)
                {
                    this.OnPropertyChanged(StatePropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._state);
                }
            }
        }
        #endregion //State

        #region PaddingLeft

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        /// <summary>
        /// The device-unit value for 5 is truncated by the int cast, so a result of 7.5 would
        /// become 7; the four column paddings and the four header paddings all start from this
        /// default.
        /// </summary>
        private int _paddingLeft = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the left padding for all cells in the column.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingLeft
        {
            get { return this._paddingLeft; }
            set
            {
                var oldValue = this._paddingLeft;
                this._paddingLeft = value;

                // Ints compare by value, so setting 5 over 5 raises nothing; a raised change
                // reaches already attached cells through ColumnCellsPropertyUpdating from
                // UpdateColumnCells, since OnAttaching copies padding only when a cell is
                // attached.
                if (this._paddingLeft != oldValue)
                {
                    this.OnPropertyChanged(PaddingLeftPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingLeft);
                }
            }
        }

        #endregion //PaddingLeft	



        #region PaddingTop

        internal const string PaddingTopPropertyName = "PaddingTop";
        private int _paddingTop = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the top padding for all cells in the column.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingTop
        {
            get
            {
                return this._paddingTop;
            }
            set
            {
                var oldValue = this._paddingTop;
                this._paddingTop = value;

                if (this._paddingTop != oldValue)
                {
                    this.OnPropertyChanged(PaddingTopPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingTop);
                }
            }
        }

        #endregion //PaddingTop	



        #region PaddingRight

        internal const string PaddingRightPropertyName = "PaddingRight";
        private int _paddingRiht = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the right padding for all cells in the column.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingRight
        {
            get { return this._paddingRiht; }
            set
            {
                var oldValue = this._paddingRiht;
                this._paddingRiht = value;

                if (this._paddingRiht != oldValue)
                {
                    this.OnPropertyChanged(PaddingRightPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingRiht);
                }
            }
        }

        #endregion //PaddingRight	



        #region PaddingBottom

        internal const string PaddingBottomPropertyName = "PaddingBottom";
        private int _paddingBottom = (int)Infragistics.DeviceUtils.ToPixelUnits(5d);
        /// <summary>
        /// Gets/sets the bottom padding for all cells in the column.
        /// </summary>
        [SuppressWidgetMember]
        public int PaddingBottom
        {
            get { return this._paddingBottom; }
            set
            {
                var oldValue = this._paddingBottom;
                this._paddingBottom = value;

                if (_paddingBottom != oldValue)
                {
                    this.OnPropertyChanged(PaddingBottomPropertyName,
                        CellPropertyAnimationType.IntValue,
                        oldValue,
                        this._paddingBottom);
                }
            }
        }

        #endregion //PaddingBottom	


        #region Name

        internal const string NamePropertyName = "Name";
        /// <summary>
        /// Starts as string.Empty rather than null; string inequality compares contents, so
        /// reassigning an equal string raises no change.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// Gets the name for the column.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                var oldValue = this._name;
                this._name = value;
                if (_name != oldValue)
                {
                    this.OnPropertyChanged(NamePropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._name);
                }
            }
        }
        #endregion //Name

        internal int OldLeftPosition { get; set; }
        internal int OldIndex { get; set; }

        #region Key
        private string _key;
        /// <summary>
        /// Gets/sets a secondary identifier for columns and can be used for databinding. 
        /// Will not appear in the grid unless the title is empty.
        /// </summary>
        public string Key
        {
            get { return this._key; }
            set
            {
                this._key = value;

                // Key raises no notification of its own and only feeds ActualTitle while Title is
                // null: with Title null, setting Key to "Price" makes ActualTitle "Price"; with
                // Title "Cost" it stays "Cost". An empty Title is not null, so it keeps
                // ActualTitle empty.
                if (Title == null)
                {
                    this.ActualTitle = Key;
                }
            }
        }
        #endregion //Key	

        #endregion Properties	

        #region Title

        public const string TitlePropertyName = "Title";
        private string _title;

        /// <summary>
        /// Gets/sets the title of column. 
        /// </summary>
        public string Title
        {
            get { return this._title; }
            set
            {
                var oldValue = this._title;
                this._title = value;

                // ActualTitle is not written here; the TitlePropertyName case of
                // PropertyUpdatedOverride resolves it as Title ?? Key, so clearing Title back to
                // null brings Key back as the displayed title.
                if (_title != oldValue)
                {
                    this.OnPropertyChanged(TitlePropertyName,
                        CellPropertyAnimationType.StringValue,
                        oldValue,
                        this._title);
                }
            }
        }

        /// <summary>
        /// Gets the resolved title for the column.
        /// </summary>
        public const string ActualTitlePropertyName = "ActualTitle";
        private string _actualTitle;
        /// <summary>
        /// Outside code can only read this; it is written by the Key setter and the Title case of
        /// PropertyUpdatedOverride, and raises its own StringValue change when it differs.
        /// </summary>
        public string ActualTitle
        {
            get
            {
                return this._actualTitle;
            }
            internal set
            {
                var oldValue = this._actualTitle;
                this._actualTitle = value;
                if (_actualTitle != oldValue)
                {
                    this.OnPropertyChanged(ActualTitlePropertyName,
                        CellPropertyAnimationType.StringValue,
                        oldValue,
                        this._actualTitle);
                }
            }
        }

        #endregion //Title

        #region SelectedBackground

        public const string SelectedBackgroundPropertyName = "SelectedBackground";
        /// <summary>
        /// A private auto-property used as backing storage; a null here means
        /// UpdateSelectedBackgroundColor falls back to the default brush.
        /// </summary>
        private Windows.UI.Xaml.Media.Brush _selectedBackground { get; set; }

        /// <summary>
        /// Gets/sets the selection background color for cells in the column.
        /// </summary>
        public Windows.UI.Xaml.Media.Brush SelectedBackground
        {
            get { return this._selectedBackground; }
            set
            {
                var oldValue = this._selectedBackground;
                this._selectedBackground = value;

                // Brushes compare by reference, so assigning a new brush with the same colour
                // still counts as a change; the SelectedBackground case of PropertyUpdatedOverride
                // then re-resolves ActualSelectedBackground.
                if (_selectedBackground != oldValue)
                {
                    this.OnPropertyChanged(SelectedBackgroundPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._selectedBackground);
                }
            }
        }

        public const string ActualSelectedBackgroundPropertyName = "ActualSelectedBackground";
        private Windows.UI.Xaml.Media.Brush _actualSelectedBackground { get; set; }

        /// <summary>
        /// Gets the resolved selection background color for cells in the column.
        /// </summary>
        public Windows.UI.Xaml.Media.Brush ActualSelectedBackground
        {
            get { return this._actualSelectedBackground; }
            internal set
            {
                var oldValue = this._actualSelectedBackground;
                this._actualSelectedBackground = value;
                // Unlike SelectedBackground, which is raised as IgnoredValue, the resolved brush
                // is raised as BrushValue; OnAttaching copies this resolved value, not
                // SelectedBackground, onto new cell models.
                if (_actualSelectedBackground != oldValue)
                {
                    this.OnPropertyChanged(ActualSelectedBackgroundPropertyName,
                        CellPropertyAnimationType.BrushValue,
                        oldValue,
                        this._actualSelectedBackground);
                }
            }
        }

        #endregion //SelectedBackground

        #region AnimationSettings

        public const string AnimationSettingsPropertyName = "AnimationSettings";
        private GridColumnAnimationSettings _animationSettings;

        /// <summary>
        /// Gets/sets the animation settings for this column.
        /// </summary>
        [SuppressWidgetMember]
        public GridColumnAnimationSettings AnimationSettings
        {
            get { return this._animationSettings; }
            set
            {
                var oldValue = this._animationSettings;
                this._animationSettings = value;

                if (_animationSettings != oldValue)
                {
                    this.OnPropertyChanged(AnimationSettingsPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._animationSettings);
                }
            }
        }

        #endregion //AnimationSettings

        #region Width

        public const string WidthPropertyName = "Width";
        private ColumnWidth _width;

        /// <summary>
        /// Gets/sets the width for the column.
        /// </summary>
        [SuppressWidgetMember]
        public ColumnWidth Width
        {
            get { return this._width; }
            set
            {
                var oldValue = this._width;
                this._width = value;

                // ColumnWidth defines no equality of its own, so this compares references: a new
                // ColumnWidth with the same IsStarSized and Value still raises,
                // ColumnWidth.Default builds a fresh instance on every read so assigning it twice
                // raises twice, and mutating the current instance raises nothing here.
                if (_width != oldValue)
                {
                    this.OnPropertyChanged(WidthPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        value);
                }
            }
        }

        #endregion //Width

        #region IsAutoGenerated
        /// <summary>
        /// Returns true if the column was automatically generated. False otherwise.
        /// </summary>
        public const string IsAutoGeneratedPropertyName = "IsAutoGenerated";
        private bool _isAutoGenerated;
        public bool IsAutoGenerated
        {
            get
            {
                return this._isAutoGenerated;
            }
            internal set
            {
                var oldValue = this._isAutoGenerated;
                this._isAutoGenerated = value;
                if (_isAutoGenerated != oldValue)
                {
                    this.OnPropertyChanged(IsAutoGeneratedPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._isAutoGenerated);
                }
            }
        }
        #endregion

        #region Header

        public const string HeaderPropertyName = "Header";
        private Header _header;

        /// <summary>
        /// Gets/sets the header for the column.
        /// </summary>
        [SuppressWidgetMember]
        public Header Header
        {
            get { return this._header; }
            set
            {
                var oldValue = this._header;
                this._header = value;

                // The notification is raised before Grid is copied to the new header; the Header
                // case of PropertyUpdatedOverride moves the DefinitionPropertyUpdated subscription
                // from the old header to the new one.
                if (_header != oldValue)
                {
                    this.OnPropertyChanged(HeaderPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._header);
                }

                // Runs even when the same header is reassigned, keeping its Grid equal to the
                // column's; during construction this.Grid is still null, and a replaced header
                // keeps whatever Grid it had.
                if (_header != null)
                {
                    _header.Grid = this.Grid;
                }
            }
        }

        #endregion //Header

        #region IsHidden

        public const string IsHiddenPropertyName = "IsHidden";
        private bool _isHidden;
        /// <summary>
        /// Gets/sets whether the column is hidden.
        /// </summary>
        public bool IsHidden
        {
            get { return this._isHidden; }
            set
            {
                var oldValue = this._isHidden;
                this._isHidden = value;
                if (this._isHidden != oldValue)
                {
                    this.OnPropertyChanged(IsHiddenPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._isHidden);
                }
            }
        }

        #endregion //IsHidden

        #region ShouldRemoveWhenHidden

        public const string ShouldRemoveWhenHiddenPropertyName = "ShouldRemoveWhenHidden";
        private bool _shouldRemoveWhenHidden = false;
        /// <summary>
        /// Gets/sets whether the column should remove itself from the grid. Should not be used when IsHidden = true.
        /// </summary>
        public bool ShouldRemoveWhenHidden
        {
            get { return this._shouldRemoveWhenHidden; }
            set
            {
                var oldValue = this._shouldRemoveWhenHidden;
                this._shouldRemoveWhenHidden = value;
                if (this._shouldRemoveWhenHidden != oldValue)
                {
                    this.OnPropertyChanged(ShouldRemoveWhenHiddenPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        this._shouldRemoveWhenHidden);
                }
            }
        }

        internal const string InternalShouldRemoveWhenHiddenPropertyName = "InternalShouldRemoveWhenHidden";
        private bool _internalShouldRemoveWhenHidden;
        internal bool InternalShouldRemoveWhenHidden
        {
            get
            {
                return _internalShouldRemoveWhenHidden;
            }
            set
            {
                var oldValue = _internalShouldRemoveWhenHidden;
                _internalShouldRemoveWhenHidden = value;

                if (_internalShouldRemoveWhenHidden != oldValue)
                {
                    OnPropertyChanged(InternalShouldRemoveWhenHiddenPropertyName,
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                        _internalShouldRemoveWhenHidden);
                }
            }
        }

        /// <summary>
        /// True when either flag is set: a true internal flag wins, otherwise the public
        /// ShouldRemoveWhenHidden decides, so a false internal flag never overrides a true public
        /// value.
        /// </summary>
        internal bool ActualShouldRemoveWhenHidden
        {
            get
            {
                if (_internalShouldRemoveWhenHidden == true)
                     return true;

                return _shouldRemoveWhenHidden;
            }
        }
        #endregion //ShouldRemoveWhenHidden

        #region CellBindings

        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);

            // Stores the bound value on the model at every bind, after the base class has handled
            // it.
            cellModel.OriginalValue = resolvedValue;

            // Written on every bind, 1 when the grid's SelectionManager reports this cell model
            // selected and 0 otherwise, so a model bound again never keeps a status from an
            // earlier binding.
            if (grid.SelectionManager.IsSelected(cellModel))
            {
                cellModel.SelectedStatus = 1;
            }
            else
            {
                cellModel.SelectedStatus = 0;
            }
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);

            // Copies the resolved brush and the four paddings once, at attach time; later changes
            // reach existing cells through the events raised from PropertyUpdatedOverride.
            cellModel.SelectedBackground = ActualSelectedBackground;

            cellModel.PaddingLeft = PaddingLeft;
            cellModel.PaddingTop = PaddingTop;
            cellModel.PaddingRight = PaddingRight;
            cellModel.PaddingBottom = PaddingBottom;
        }

        #endregion //CellBindings

        protected override void PropertyUpdatedOverride(string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            // Base handling runs first, then the column-specific follow-ups below, and
            // UpdateColumnCells at the end relays every property name to cells, including names
            // the switch does not handle.
            base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);
            switch (propertyName)
            {
                case HeaderPropertyName:
                    var oldHeader = (Header)oldValue;
                    var newHeader = (Header)newValue;
                    // Moving the subscription means only the current header forwards its
                    // DefinitionPropertyUpdated into ColumnHeaderCellsPropertyUpdating; without
                    // the removal a replaced header would keep pushing its changes into this
                    // column's header cells.
                    if (oldHeader != null)
                    {
                        oldHeader.DefinitionPropertyUpdated -= Header_DefinitionPropertyUpdated;
                    }

                    if (newHeader != null)
                    {
                        newHeader.DefinitionPropertyUpdated += Header_DefinitionPropertyUpdated;

                        // A header left on Auto takes its alignment from the column through the
                        // virtual resolvers; an explicit header alignment is left untouched.
                        if ( newHeader.HorizontalAlignment == CellContentHorizontalAlignment.Auto )
                        {
                            newHeader.ActualHorizontalAlignment = this.ResolveHeaderAutoHorizontalAlignment();
                        }

                        if ( newHeader.VerticalAlignment == CellContentVerticalAlignment.Auto )
                        {
                            newHeader.ActualVerticalAlignment = this.ResolveHeaderAutoVerticalAlignment();
                        }

                        // Re-announces the user-set values of a newly installed header, such as
                        // padding handled in Header.ReplayUserProperty; skipped only for the
                        // default header created in the constructor.
                        if (!_dontReplayHeaderProperties)
                        {
                            newHeader.ReplayUserProperties();
                        }
                    }


                    break;
                case TitlePropertyName:
                    // A null Title falls back to Key, and Key may itself be null, giving a null
                    // ActualTitle.
                    this.ActualTitle = (string)newValue ?? Key;
                    break;

                case SelectedBackgroundPropertyName:
                    this.UpdateSelectedBackgroundColor();
                    break;
                
                // Keeps Auto header alignment following the column: when the column's resolved
                // alignment changes the header's is re-resolved, unless the header has an explicit
                // alignment of its own.
                case ActualHorizontalAlignmentPropertyName:
                    if ( this.Header != null && 
                         this.Header.HorizontalAlignment == CellContentHorizontalAlignment.Auto )
                    {
                        this.Header.ActualHorizontalAlignment = this.ResolveHeaderAutoHorizontalAlignment();
                    }

                    break;

                // Same rule as the horizontal case, for vertical alignment.
                case ActualVerticalAlignmentPropertyName:
                    if (this.Header != null &&
                        this.Header.VerticalAlignment == CellContentVerticalAlignment.Auto)
                    {
                        this.Header.ActualVerticalAlignment = this.ResolveHeaderAutoVerticalAlignment();
                    }

                    break;
            }

            UpdateColumnCells(propertyName, propertyAnimationType, oldValue, newValue);
        }

        /// <summary>
        /// Returns the vertical alignment value to use when the value for Header.VerticalAlignment is Auto.
        /// </summary>
        protected virtual CellContentVerticalAlignment ResolveHeaderAutoVerticalAlignment()
        {
            // Default rule: an Auto header mirrors the column's resolved alignment; ImageColumn
            // overrides both resolvers to turn Stretch into Center.
            return this.ActualVerticalAlignment;
        }

        /// <summary>
        /// Returns the header alignment value to use when the value for Header.HorizontalAlignment is Auto.
        /// </summary>
        protected virtual CellContentHorizontalAlignment ResolveHeaderAutoHorizontalAlignment()
        {
            return this.ActualHorizontalAlignment;
        }

        private bool _dontReplayHeaderProperties = false;

        private void UpdateHeaderCells(Column column, string propertyName, CellPropertyAnimationType animationType, object oldValue, object newValue)
        {
            // Raises ColumnHeaderCellsPropertyUpdating with this column as sender when a handler
            // is attached, otherwise the update is dropped; both header definition changes and
            // named header values go through here.
            if (ColumnHeaderCellsPropertyUpdating != null)
            {
                ColumnHeaderCellsPropertyUpdating(this,
                    propertyName,
                    animationType,
                    oldValue,
                    newValue);
            }

            return;
        }

        void Header_DefinitionPropertyUpdated(object sender, DefinitionPropertyUpdatedEventArgs args)
        {
            // Relays a change from the current header definition to header cells, keeping the
            // header's property name, animation type and values.
            UpdateHeaderCells(this, args.PropertyName, args.AnimationType, args.OldValue, args.NewValue);
        }



        

        #region Grid

        Grid _grid;
        internal Grid Grid
        {
            get
            {
                return this._grid;
            }
            set
            {
                // Moves the PropertyChanged subscription from the previous grid to the new one, so
                // only the current grid reaches Grid_PropertyChanged; assigning null just
                // detaches.
                if (_grid != null)
                {
                    _grid.PropertyChanged -= Grid_PropertyChanged;
                }

                _grid = value;

                if (_grid != null)
                {
                    _grid.PropertyChanged += Grid_PropertyChanged;
                }

                // Header is used without a null check, so it must be non-null whenever Grid is
                // assigned; the header then shares the column's grid.
                this.Header.Grid = value;
            }
        }

        void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the grid's SelectedBackground notification is acted on; it re-runs the same
            // resolution a column-level change triggers.
            if (e.PropertyName == SelectedBackgroundPropertyName)
            {
                this.UpdateSelectedBackgroundColor();
            }
        }

        internal void UpdateSelectedBackgroundColor()
        {
            // The column's own brush wins: with SelectedBackground null, ActualSelectedBackground
            // becomes GetDefaultSelectedBackground(); once a brush is set it is used as is, and
            // setting it back to null restores the default.
            if (this.SelectedBackground != null)
            {
                this.ActualSelectedBackground = this.SelectedBackground;
            }
            else
            {
                this.ActualSelectedBackground = this.GetDefaultSelectedBackground();
            }
        }

        #endregion //Grid
        #region Events

        /// <summary>
        /// Handlers receive the column, property name, animation type and old and new values; the
        /// first event carries column-level changes, the second header definition changes and named
        /// header values.
        /// </summary>
        internal event ColumnCellsPropertyUpdatingHandler ColumnCellsPropertyUpdating;
        internal event ColumnCellsPropertyUpdatingHandler ColumnHeaderCellsPropertyUpdating;

        protected virtual void UpdateColumnCells(string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            if (ColumnCellsPropertyUpdating != null)
            {
                ColumnCellsPropertyUpdating(this,
                    propertyName,
                    propertyAnimationType, 
                    oldValue, 
                    newValue);
            }

            return;
        }
        #endregion Events
        #region Implementation

        virtual internal ColumnHidingAnimationMode GetPreferredHidingAnimationMode()
        {
            // Left-aligned columns slide right when hidden and, in the showing method below, slide
            // in from the right; every other alignment, including Stretch and Center, uses the
            // left-hand variants.
            if (this.ActualHorizontalAlignment == CellContentHorizontalAlignment.Left)
                return ColumnHidingAnimationMode.SlideToRight;
            else
                return ColumnHidingAnimationMode.SlideToLeft;
        }

        virtual internal ColumnShowingAnimationMode GetPreferredShowingAnimationMode()
        {
            if (this.ActualHorizontalAlignment == CellContentHorizontalAlignment.Left)
                return ColumnShowingAnimationMode.SlideFromRight;
            else
                return ColumnShowingAnimationMode.SlideFromLeft;
        }



        virtual internal ColumnExchangingAnimationMode GetPreferredExchangingAnimationMode()
        {
            
            // Independent of alignment: exchanging uses SlideToLeft unless a derived column
            // overrides this method.
            return ColumnExchangingAnimationMode.SlideToLeft;
        }

        #endregion

        #region NamedHeaderValues

        /// <summary>
        /// Sets a named value that should be available to header cell values.
        /// </summary>
        /// <param name="valueName"></param>
        /// <param name="animationType"></param>
        /// <param name="value"></param>
        public void SetNamedHeaderValue(string valueName, CellPropertyAnimationType animationType, object value)
        {
            if (this._namedHeaderValues == null)
            {
                _namedHeaderValues = new Infragistics.FastIterationDictionary<string, object>();
            }

            // A missing key and a key holding null both leave oldValue null here.
            object oldValue = null;

            if (_namedHeaderValues.ContainsKey(valueName))
            {
                oldValue = _namedHeaderValues[valueName];
            }

            _namedHeaderValues[valueName] = value;

            bool changed = false;

            // Change rules: null to non-null raises; non-null to anything unequal by Equals
            // raises, null included; null to null is silent. Example: setting "sort" to A raises
            // with old null, setting A again is silent, setting null raises with old A, and
            // setting null on a new key stores it silently.
            if (oldValue == null && value != null)
            {
                changed = true;
            }

            if (oldValue != null && !oldValue.Equals(value))
            {
                changed = true;
            }

            if (changed)
            {
                // The value name is passed as the property name, so header cells get it through
                // ColumnHeaderCellsPropertyUpdating rather than through the column's property
                // path.
                UpdateHeaderCells(this, valueName, animationType, oldValue, value);
            }
        }


        public bool HasNamedHeaderValues()
        {
            if (this._namedHeaderValues == null)
            {
                return false;
            }

            return this._namedHeaderValues.Count > 0;
        }

        internal Infragistics.FastIterationDictionary<string, object> InternalNamedHeaderValues
        {
            get
            {
                // May be null; Header.OnDataBind reads it only after HasNamedHeaderValues returns
                // true.
                return this._namedHeaderValues;
            }
        }

        /// <summary>
        /// Checks whether the specified value name has been specified.
        /// </summary>
        /// <param name="valueName"></param>
        /// <returns></returns>
        public bool HasNamedHeaderValue(string valueName)
        {
            if (this._namedHeaderValues == null)
            {
                return false;
            }

            return this._namedHeaderValues.ContainsKey(valueName);
        }

        /// <summary>
        /// Removes the specified value name.
        /// </summary>
        /// <param name="valueName"></param>
        public void RemoveNamedHeaderValue(string valueName)
        {
            if (this._namedHeaderValues == null)
            {
                return;
            }

            // Removing raises no header notification, and an unknown name or a never-created
            // dictionary is ignored; Header.OnDataBind skips entries marked removed when it next
            // binds header cells.
            if (this._namedHeaderValues.ContainsKey(valueName))
            {
                this._namedHeaderValues.Remove(valueName);
            }
        }

        /// <summary>
        /// Returns the value for the specified value name.
        /// </summary>
        /// <param name="valueName"></param>
        /// <returns></returns>
        public object GetNamedHeaderValue(string valueName)
        {
            if (this._namedHeaderValues == null)
            {
                return null;
            }

            // Returns null both for an unknown name and for a name stored with null;
            // HasNamedHeaderValue tells the two apart.
            if (this._namedHeaderValues.ContainsKey(valueName))
            {
                return this._namedHeaderValues[valueName];
            }
            
            return null;
        }

        #endregion //NamedHeaderValues
    }
    #endregion //Column
}
