/*
 * Each settable property keeps a private field and compares the old and new values. A real change
 * goes through OnPropertyChanged, which records the property name in a per-name dirty table and
 * raises one of three coarse flags: position, size or content. A renderer can read these flags and
 * then call CleanDirtyFlags, while Reset puts the cell back to the state of a freshly built cell.
 * String-keyed access through SetPropertyValue and GetPropertyValue uses two lazily built static
 * lambda tables and falls back to a free-form named-value dictionary. CreateModelExport copies the
 * visual state into an export object, and DateTimeCellModel adds date fields both to that export
 * and to the string-keyed lookup.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Text;
using Windows.Foundation;
using System.ComponentModel;
using Infragistics;
using Infragistics.Controls.Grid.Implementation;
namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Abstract base for cell display state. Change tracking lives in the dirty table plus the
    /// coarse Is*Dirty flags, and subclasses extend it by overriding the *Override hooks and the
    /// property accessors.
    /// </summary>
    internal abstract class CellModel : INotifyPropertyChanged
    {
        #region Constructor
        /// <summary>
        /// Order matters here: setting State notifies and marks dirty, then Reset wipes the dirty
        /// table and raises the coarse flags, and only then is Background set. So a new cell
        /// typically ends with Background as the only dirty-table entry and with content, position
        /// and size all dirty.
        /// </summary>
        public CellModel()
        {
            // If New differs from the field's default value, this change runs
            // PropertyChangedOverride, which sets all three coarse flags. The dirty-table entry it
            // adds is cleared again by Reset just below.
            this.State = ModelStates.New;
            // The row number starts at -1 until a row is assigned. Nothing in this class reads
            // DataRow.
            this.DataRow = -1;
            // ResetOverride is virtual, so a subclass override runs here before that subclass's
            // own constructor body and field setup have finished.
            this.Reset();            
            // This is the only property the constructor sets through its setter after Reset.
            // Because of that, its dirty-table entry survives construction whenever the default
            // brush differs from null.
            this.Background = GridStyleRepository.DefaultBackgroundColor;
        }
        #endregion

        #region Reset Methods

        /// <summary>
        /// Public entry point; the actual work is in the overridable ResetOverride so subclasses
        /// can add their own fields to the reset.
        /// </summary>
        public void Reset()
        {
            this.ResetOverride();
        }

        /// <summary>
        /// Reset clears per-name tracking and named values and raises the content, position and
        /// size flags so the next render redraws everything. It does not clear IsDataDirty, and it
        /// leaves ordinary properties such as X or Background untouched.
        /// </summary>
        protected virtual void ResetOverride()
        {
            // Clearing the table here means IsDirty returns false for every name until a later
            // change is made.
            this._dirtyFields.Clear();

            // The named-value dictionary is created lazily, so it may still be null if no named
            // value was ever set.
            if (this._namedValues != null)
            {
                this._namedValues.Clear();
            }

            // SelectedStatus is set before the flags. Its own change notification is therefore
            // overwritten by the explicit flag values below, except for its dirty-table entry.
            this.SelectedStatus = 0.0;
            this.IsContentDirty = true;
            this.IsPositionDirty = true;
            this.IsSizeDirty = true;
            // The layer flag is forced off, unlike the other three, because a reset is not treated
            // as a change of layer.
            this.IsLayerDirty = false;
        }

        #endregion

        #region Dirty Prop Management
        /// <summary>
        /// Maps a property name to whether it changed since the last clean. Entries are only ever
        /// set to true and are removed in bulk, never one by one.
        /// </summary>
        private Dictionary<string, bool> _dirtyFields = new Dictionary<string, bool>();
               
        /// <summary>
        /// Marks one name dirty without touching the coarse flags. Callers that also need a redraw
        /// category must set that flag themselves, as SetNamedValue does.
        /// </summary>
        internal void MarkDirty(string propertyName)
        {
            this._dirtyFields[propertyName] = true;
        }

        /// <summary>
        /// Every property setter calls this only after it has confirmed a real change, so unchanged
        /// assignments never reach here.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, Object oldValue, Object newValue)
        {
            this.MarkDirty(propertyName);
            // Derived classes override PropertyChangedOverride to route their own property names.
            // Any name they pass to the base falls into the default content branch.
            this.PropertyChangedOverride(propertyName, oldValue, newValue);
        }
        /// <summary>
        /// Sorts a changed property into a redraw category. For example, a change to Width sets
        /// only IsSizeDirty, while a change to TextColor lands in the default branch and sets
        /// IsContentDirty.
        /// </summary>
        protected virtual void PropertyChangedOverride(string propertyName, Object oldValue, Object newValue)
        {
            switch(propertyName)
            {
                // A state change can affect everything, so all three categories are marked.
                case StatePropertyName:
                    this.IsPositionDirty = true;
                    this.IsSizeDirty = true;
                    this.IsContentDirty = true;
                    break;

                // Both absolute and percentage offsets, and the X and Y grid positions, count as
                // position changes only.
                case LeftOffsetPropertyName:
                case TopOffsetPropertyName:
                case LeftPercentOffsetPropertyName:
                case TopPercentOffsetPropertyName:
                case XPropertyName:
                case YPropertyName:
                    this.IsPositionDirty = true;
                    break;

                case WidthPropertyName:
                case HeightPropertyName:
                    this.IsSizeDirty = true;
                    break;
                // Every other name, including selection, colours, fonts, padding, values and
                // subclass properties, counts as a content change.
                default:
                    this.IsContentDirty = true;
                    break;
            }
        }

        /// <summary>
        /// Returns true only for a name marked since the last Reset or CleanDirtyFlags. A name that
        /// was never set, or a null dictionary lookup key, is not handled specially beyond the
        /// dictionary's own behaviour.
        /// </summary>
        public bool IsDirty(string propertyName)
        {
            return this._dirtyFields.ContainsKey(propertyName) && this._dirtyFields[propertyName];
        }
        #endregion

        #region NamedValues
        /// <summary>
        /// Stores an arbitrary value under a name and marks it dirty only on a real change. This is
        /// also the fallback store for SetPropertyValue when a name has no typed property.
        /// </summary>
        public void SetNamedValue(string valueName, Object value)
        {
            if (this._namedValues == null)
            {
                this._namedValues = new Dictionary<string, Object>();
            }

            // A stored null and a missing key both count as "no previous value" for the dirty test
            // below.
            Object originalValue = null;
            if (this._namedValues.ContainsKey(valueName))
            {
                originalValue = this._namedValues[valueName];
            }

            // The value is stored whether or not it changed, so a new reference that Equals the
            // old one replaces it silently.
            this._namedValues[valueName] = value;

            bool dirty = false;

            // Going from nothing to a value counts as a change. Going from null to null does not,
            // so setting null on a new name stores it without marking it dirty.
            if (originalValue == null && value != null)
            {
                dirty = true;
            }

            // This uses the old value's Equals. For example, a stored boxed 5 replaced by another
            // boxed 5 is not dirty, while a stored "a" replaced by null is dirty because
            // "a".Equals(null) is false.
            if (originalValue != null && !originalValue.Equals(value))
            {
                dirty = true;
            }

            // Named values skip PropertyChangedOverride, so the content flag is raised directly
            // here.
            if (dirty)
            {
                this.MarkDirty(valueName);
                this.IsContentDirty = true;
            }
        }

        /// <summary>
        /// Reports whether the key exists, even when the stored value is null.
        /// </summary>
        public bool HasNamedValue(string valueName)
        {
            if (this._namedValues == null)
            {
                return false;
            }

            return this._namedValues.ContainsKey(valueName);
        }

        /// <summary>
        /// Removal marks nothing dirty and raises no coarse flag, and a missing name or an absent
        /// dictionary is silently ignored.
        /// </summary>
        public void RemoveNamedValue(string valueName)
        {
            if (this._namedValues == null)
            {
                return;
            }

            if (this._namedValues.ContainsKey(valueName))
            {
                this._namedValues.Remove(valueName);
            }
        }

        /// <summary>
        /// Returns null both for a missing name and for a name stored with null. Use HasNamedValue
        /// to tell these apart.
        /// </summary>
        public Object GetNamedValue(string valueName)
        {
            if (this._namedValues == null)
            {
                return null;
            }

            if (this._namedValues.ContainsKey(valueName))
            {
                return this._namedValues[valueName];
            }

            return null;
        }
        #endregion

        #region Public Properties

        internal ICellPresenter Presenter
        {
            get;
            set;
        }

        ModelStates _state;
        public const string StatePropertyName = "State";
        /// <summary>
        /// Any change to State marks all three coarse flags through PropertyChangedOverride.
        /// </summary>
        public ModelStates State
        {
            get
            {
                return this._state;
            }

            set
            {
                ModelStates oldValue = this._state;
                this._state = value;
                if (this._state != oldValue)
                {
                    this.OnPropertyChanged(CellModel.StatePropertyName, oldValue, this._state);
                }

            }
        }



        /// <summary>
        /// Created on the first SetNamedValue call; every reader checks it for null first.
        /// </summary>
        Dictionary<string, object> _namedValues;

        public string StyleKey
        {
            get;
            set;
        }


        internal const string CurrentLayerPropertyName = "CurrentLayer";
        GridLayer _currentLayer;
        /// <summary>
        /// A change of layer only raises IsLayerDirty. It bypasses OnPropertyChanged, so it adds no
        /// dirty-table entry and no content, position or size flag.
        /// </summary>
        internal GridLayer CurrentLayer
        {
            get
            {
                return this._currentLayer;
            }

            set
            {
                GridLayer oldValue = this._currentLayer;
                this._currentLayer = value;
                if (this._currentLayer != oldValue)
                {
                    this.IsLayerDirty = true;
                }
            }
        }

        public const string XPropertyName = "X";
        int _x;
        /// <summary>
        /// Like every setter in this class, it stores the value first and then compares. Assigning
        /// the current value therefore does nothing, and a real change goes through
        /// OnPropertyChanged.
        /// </summary>
        public int X
        {
            get
            {
                return this._x;
            }

            set
            {
                int oldValue = this._x;
                this._x = value;
                if (this._x != oldValue)
                {
                    this.OnPropertyChanged(CellModel.XPropertyName, oldValue, this._x);
                }
            }
        }

        public const string YPropertyName = "Y";
        int _y;
        public int Y
        {
            get
            {
                return this._y;
            }

            set
            {
                int oldValue = this._y;
                this._y = value;
                if (this._y != oldValue)
                {
                    this.OnPropertyChanged(CellModel.YPropertyName, oldValue, this._y);
                }
            }
        }

        public CellPath Path
        {
            get;
            set;
        }

        public int DataRow
        {
            get;
            set;
        }

        /// <summary>
        /// The coarse flags are plain auto-properties. Setters and Reset only ever raise them, and
        /// only CleanDirtyFlags, ResetOverride (for the layer flag) or outside code lower them.
        /// </summary>
        public bool IsPositionDirty
        {
            get;
            set;
        }

        public bool IsSizeDirty
        {
            get;
            set;
        }

        public bool IsContentDirty
        {
            get;
            set;
        }

        public bool IsLayerDirty
        {
            get;
            set;
        }

        /// <summary>
        /// Only CleanDirtyFlags touches this flag in this class, and it only clears it; Reset
        /// leaves it as it is.
        /// </summary>
        public bool IsDataDirty
        {
            get;
            set;
        }

        public bool IsPlaceholdContentNeeded
        {
            get;
            set;
        }

        public ICellActionManager ActionManager
        {
            get;
            set;
        }

        public const string ContentOpacityPropertyName = "ContentOpacity";
        private double _contentOpacity = 1.0;
        /// <summary>
        /// Starts at 1.0 so that content is fully visible before anything is set.
        /// </summary>
        public double ContentOpacity
        {
            get
            {
                return this._contentOpacity;
            }

            set
            {
                double oldValue = this._contentOpacity;
                // Doubles are compared with !=, so assigning NaN when the field already holds NaN
                // still counts as a change, since NaN never equals itself.
                this._contentOpacity = value;

                if (this._contentOpacity != oldValue)
                {
                    this.OnPropertyChanged(CellModel.ContentOpacityPropertyName, oldValue, this._contentOpacity);
                }
            }
        }

        public const string OpacityPropertyName = "Opacity";
        private double _opacity = 1.0;
        public double Opacity
        {
            get
            {
                return this._opacity;
            }

            set
            {
                double oldValue = this._opacity;
                this._opacity = value;

                if (this._opacity != oldValue)
                {
                    this.OnPropertyChanged(CellModel.OpacityPropertyName, oldValue, this._opacity);
                }
            }
        }

        public const string LeftOffsetPropertyName = "LeftOffset";
        double _leftOffset;
        /// <summary>
        /// Internal, unlike most position properties, yet still reachable by string through the
        /// setter and getter maps.
        /// </summary>
        internal double LeftOffset
        {
            get
            {
                return this._leftOffset;
            }
            set
            {
                double oldValue = this._leftOffset;
                this._leftOffset = value;

                if (this._leftOffset != oldValue)
                {
                    this.OnPropertyChanged(CellModel.LeftOffsetPropertyName, oldValue, this._leftOffset);
                }
            }
        }

        public const string TopOffsetPropertyName = "TopOffset";
        double _topOffset;
        internal double TopOffset
        {
            get
            {
                return this._topOffset;
            }
            set
            {
                double oldValue = this._topOffset;
                this._topOffset = value;

                if (this._topOffset != oldValue)
                {
                    this.OnPropertyChanged(CellModel.TopOffsetPropertyName, oldValue, this._topOffset);
                }
            }
        }

        public const string LeftPercentOffsetPropertyName = "LeftPercentOffset";
        double _leftPercentOffset;
        internal double LeftPercentOffset
        {
            get
            {
                return this._leftPercentOffset;
            }
            set
            {
                double oldValue = this._leftPercentOffset;
                this._leftPercentOffset = value;

                if (this._leftPercentOffset != oldValue)
                {
                    this.OnPropertyChanged(CellModel.LeftPercentOffsetPropertyName, oldValue, this._leftPercentOffset);
                }
            }
        }

        public const string TopPercentOffsetPropertyName = "TopPercentOffset";
        double _topPercentOffset;
        internal double TopPercentOffset
        {
            get
            {
                return this._topPercentOffset;
            }
            set
            {
                double oldValue = this._topPercentOffset;
                this._topPercentOffset = value;

                if (this._topPercentOffset != oldValue)
                {
                    this.OnPropertyChanged(CellModel.TopPercentOffsetPropertyName, oldValue, this._topPercentOffset);
                }
            }
        }

        public const string HeightPropertyName = "Height";
        int _height;
        public int Height
        {
            get
            {
                return this._height;
            }

            set
            {
                int oldValue = this._height;
                this._height = value;
                if (this._height != oldValue)
                {
                    this.OnPropertyChanged(CellModel.HeightPropertyName, oldValue, this._height);
                }
            }
        }

        public const string WidthPropertyName = "Width";
        int _width;
        public int Width
        {
            get
            {
                return this._width;
            }

            set
            {
                int oldValue = this._width;
                this._width = value;
                if (this._width != oldValue)
                {
                    this.OnPropertyChanged(CellModel.WidthPropertyName, oldValue, this._width);
                }
            }
        }

        public const string IsSelectedPropertyName = "IsSelected";
        bool _isSelected;
        /// <summary>
        /// Routed to the content category by the default branch, not to position or size.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                bool oldValue = this._isSelected;
                this._isSelected = value;
                if (this._isSelected != oldValue)
                {
                    this.OnPropertyChanged(CellModel.IsSelectedPropertyName, oldValue, this._isSelected);
                }
            }
        }
        public const string ModelTypePropertyName = "ModelType";
        ModelTypes _modelType;
        public ModelTypes ModelType
        {
            get
            {
                return this._modelType;
            }

            set
            {
                ModelTypes oldValue = this._modelType;
                this._modelType = value;
                if (this._modelType != oldValue)
                {
                    this.OnPropertyChanged(CellModel.ModelTypePropertyName, oldValue, this._modelType);
                }
            }
        }

        public const string SelectedStatusPropertyName = "SelectedStatus";
        double _selectedStatus;
        /// <summary>
        /// ResetOverride returns this to 0.0. Any other value is taken as given, with no range
        /// check.
        /// </summary>
        public double SelectedStatus
        {
            get
            {
                return this._selectedStatus;
            }

            set
            {
                double oldValue = this._selectedStatus;
                this._selectedStatus = value;
                if (this._selectedStatus != oldValue)
                {
                    this.OnPropertyChanged(CellModel.SelectedStatusPropertyName, oldValue, this._selectedStatus);
                }
            }
        }

        public const string HorizontalAlignmentPropertyName = "HorizontalAlignment";
        CellContentHorizontalAlignment _horizontalAlignment;
        public CellContentHorizontalAlignment HorizontalAlignment
        {
            get
            {
                return this._horizontalAlignment;
            }

            set
            {
                CellContentHorizontalAlignment oldValue = this._horizontalAlignment;
                this._horizontalAlignment = value;
                if (this._horizontalAlignment != oldValue)
                {
                    this.OnPropertyChanged(CellModel.HorizontalAlignmentPropertyName, oldValue, this._horizontalAlignment);
                }
            }
        }

        public const string VerticalAlignmentPropertyName = "VerticalAlignment";
        /// <summary>
        /// Starts centred, unlike HorizontalAlignment, which starts at its enum's default value.
        /// </summary>
        CellContentVerticalAlignment _verticalAlignment = CellContentVerticalAlignment.Center;
        public CellContentVerticalAlignment VerticalAlignment
        {
            get
            {
                return this._verticalAlignment;
            }

            set
            {
                CellContentVerticalAlignment oldValue = this._verticalAlignment;
                this._verticalAlignment = value;
                if (this._verticalAlignment != oldValue)
                {
                    this.OnPropertyChanged(CellModel.VerticalAlignmentPropertyName, oldValue, this._verticalAlignment);
                }
            }
        }

        public const string BackgroundPropertyName = "Background";
        Brush _background;
        /// <summary>
        /// Brushes are compared by reference, so assigning a different brush object with the same
        /// colour still marks content dirty.
        /// </summary>
        public Brush Background
        {
            get 
            {
                return this._background; 
            }
            set 
            {
                Brush oldValue = this._background;
                this._background = value;
                if (this._background != oldValue)
                {
                    this.OnPropertyChanged(CellModel.BackgroundPropertyName, oldValue, this._background);
                }
            }
        }

        public const string SelectedBackgroundPropertyName = "SelectedBackground";
        Brush _selectedBackground;
        public Brush SelectedBackground
        {
            get
            {
                return this._selectedBackground;
            }
            set
            {
                Brush oldValue = this._selectedBackground;
                this._selectedBackground = value;
                if (this._selectedBackground != oldValue)
                {
                    this.OnPropertyChanged(CellModel.SelectedBackgroundPropertyName, oldValue, this._selectedBackground);
                }
            }
        }

        public const string OriginalValuePropertyName = "OriginalValue";
        object _originalValue;
        /// <summary>
        /// Compared with reference !=, so two separately boxed equal values, such as two boxed 3s,
        /// count as a change.
        /// </summary>
        public object OriginalValue
        {
            get
            {
                return this._originalValue;
            }
            set
            {
                object oldValue = this._originalValue;
                this._originalValue = value;

                if (this._originalValue != oldValue)
                {
                    this.OnPropertyChanged(CellModel.OriginalValuePropertyName, oldValue, this._originalValue);
                }
            }
        }

        public const string RenderValuePropertyName = "RenderValue";
        /// <summary>
        /// Starts as an empty string instead of null, so readers that never set it still get a
        /// non-null value.
        /// </summary>
        string _renderValue = "";
        public string RenderValue
        {
            get
            {
                return this._renderValue;
            }
            set
            {
                string oldValue = this._renderValue;
                this._renderValue = value;
                if (this._renderValue != oldValue)
                {
                    this.OnPropertyChanged(CellModel.RenderValuePropertyName, oldValue, this._renderValue);
                }
            }
        }

        public const string TextColorPropertyName = "TextColor";
        Brush _textColor;
        public Brush TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                Brush oldValue = this._textColor;
                this._textColor = value;
                if (this._textColor != oldValue)
                {
                    this.OnPropertyChanged(CellModel.TextColorPropertyName, oldValue, this._textColor);
                }
            }
        }

        public const string FontInfoPropertyName = "FontInfo";
        private FontInfo _FontInfo = null;
        /// <summary>
        /// Compared by reference. Changing a field inside the same FontInfo object does not mark
        /// anything dirty; a new FontInfo has to be assigned.
        /// </summary>
        public FontInfo FontInfo
        {
            get
            {
                return this._FontInfo;
            }
            set
            {
                FontInfo oldValue = this._FontInfo;
                this._FontInfo = value;
                if (this._FontInfo != oldValue)
                {
                    this.OnPropertyChanged(CellModel.FontInfoPropertyName, oldValue, this._FontInfo);
                }
            }
        }

        public const string VirtualizationPercentagePropertyName = "VirtualizationPercentage";
        double _virtualizationPercentage;
        public double VirtualizationPercentage
        {
            get
            {
                return this._virtualizationPercentage;
            }
            set
            {
                double oldValue = this._virtualizationPercentage;
                this._virtualizationPercentage = value;
                if (this._virtualizationPercentage != oldValue)
                {
                    this.OnPropertyChanged(CellModel.VirtualizationPercentagePropertyName, oldValue, this._virtualizationPercentage);
                }
            }
        }

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        private int _paddingLeft;
        /// <summary>
        /// Each padding side is tracked under its own name and redraws content, not size.
        /// </summary>
        public int PaddingLeft
        {
            get
            {
                return this._paddingLeft;
            }
            set
            {
                int oldValue = this._paddingLeft;
                this._paddingLeft = value;
                if (this._paddingLeft != oldValue)
                {
                    this.OnPropertyChanged(CellModel.PaddingLeftPropertyName, oldValue, this._paddingLeft);
                }
            }
        }

        internal const string PaddingTopPropertyName = "PaddingTop";
        private int _paddingTop;
        public int PaddingTop
        {
            get
            {
                return this._paddingTop;
            }
            set
            {
                int oldValue = this._paddingTop;
                this._paddingTop = value;
                if (this._paddingTop != oldValue)
                {
                    this.OnPropertyChanged(CellModel.PaddingTopPropertyName, oldValue, this._paddingTop);
                }
            }
        }

        internal const string PaddingRightPropertyName = "PaddingRight";
        private int _paddingRiht;
        public int PaddingRight
        {
            get
            {
                return this._paddingRiht;
            }
            set
            {
                int oldValue = this._paddingRiht;
                this._paddingRiht = value;
                if (this._paddingRiht != oldValue)
                {
                    this.OnPropertyChanged(CellModel.PaddingRightPropertyName, oldValue, this._paddingRiht);
                }
            }
        }

        internal const string PaddingBottomPropertyName = "PaddingBottom";
        private int _paddingBottom;
        public int PaddingBottom
        {
            get
            {
                return this._paddingBottom;
            }
            set
            {
                int oldValue = this._paddingBottom;
                this._paddingBottom = value;
                if (this._paddingBottom != oldValue)
                {
                    this.OnPropertyChanged(CellModel.PaddingBottomPropertyName, oldValue, this._paddingBottom);
                }
            }
        }
        #endregion

        /// <summary>
        /// Lowers every coarse flag and empties the dirty table, typically after the presenter has
        /// applied the changes. The actual work is in the overridable CleanDirtyFlagsOverride.
        /// </summary>
        public void CleanDirtyFlags()
        {
            this.CleanDirtyFlagsOverride();
        }

        protected virtual void CleanDirtyFlagsOverride()
        {
            this.IsPositionDirty = false;
            this.IsSizeDirty = false;
            this.IsContentDirty = false;
            this.IsLayerDirty = false;
            // This flag is cleared here but not in ResetOverride, so Reset and CleanDirtyFlags are
            // not interchangeable.
            this.IsDataDirty = false;
            this._dirtyFields.Clear();
        }

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Method VirtualCopy
        /// <summary>
        /// Fills the given export object, or a new base export when given null. Subclasses pass in
        /// their own export type so this method fills the shared fields of it.
        /// </summary>
        public virtual ExportData.CellModelExport CreateModelExport(ExportData.CellModelExport export)
        {
            if (export == null)
                export = new ExportData.CellModelExport();

            export.X = this.X;
            export.Y = this.Y;
            export.Height = this.Height;
            export.Width = this.Width;
            export.SelectedStatus = this.SelectedStatus;
            // Brushes are converted to a plain data form by AppearanceHelper, not stored as XAML
            // objects.
            export.BackgroundBrushData = AppearanceHelper.FromBrushExtended(this.Background);
            export.HorizontalAlignment = this.HorizontalAlignment;
            export.VerticalAlignment = this.VerticalAlignment;
            export.RenderValue = this.RenderValue;

            export.VirtualizationPercentage = this.VirtualizationPercentage;

            export.TextColor = AppearanceHelper.FromBrushExtended(this.TextColor);
            // With no FontInfo, all font fields of the export stay unset. Each sub-part is then
            // copied only when present.
            if(null != this.FontInfo)
            {
                if (null != this.FontInfo.FontFamily)
                    export.FontFamily = this.FontInfo.FontFamily.Source;
                if (this.FontInfo.FontSize.HasValue)
                {
                    // A NaN font size is treated as "not set", so the export keeps its previous or
                    // default size.
                    if(!double.IsNaN(this.FontInfo.FontSize.Value))                        
                        export.FontSize = this.FontInfo.FontSize.Value;
                }
                if (this.FontInfo.FontWeight.HasValue)
                {
                    // Weights are matched against Bold and Normal by their numeric weight and
                    // written as those names. Any other weight, such as 600, is written as its
                    // numeric weight.
                    if (this.FontInfo.FontWeight.Value.Weight == FontWeights.Bold.Weight)
                        export.FontWeight = "Bold";
                    else if (this.FontInfo.FontWeight.Value.Weight == FontWeights.Normal.Weight)
                        export.FontWeight = "Normal";
                    else
                        export.FontWeight = this.FontInfo.FontWeight.Value.Weight.ToString();
                }
                if (this.FontInfo.FontStyle.HasValue)
                    export.FontStyle = this.FontInfo.FontStyle.ToString();
                if (this.FontInfo.FontStretch.HasValue)
                    export.FontStretch = this.FontInfo.FontStretch.ToString();
            }

            return export;
        }
        #endregion

        #region PropertyMaps
        /// <summary>
        /// Static, so all cells share one pair of tables keyed by the property-name constants. They
        /// are built once on first use and never rebuilt.
        /// </summary>
        private static Dictionary<string, Action<CellModel, Object>> _setterMap;
        private static Dictionary<string, Func<CellModel, Object>> _getterMap;

        /// <summary>
        /// Each entry unboxes with a direct cast. The caller must pass the exact type: for example,
        /// a boxed long for X throws InvalidCastException because it is unboxed as int.
        /// </summary>
        protected void EnsureSetterMap()
        {
            if (_setterMap == null)
            {
                _setterMap = new Dictionary<string, Action<CellModel, object>>();
                // Going through the public setter means string-based writes get the same change
                // check and dirty marking as direct assignment.
                _setterMap.Add(XPropertyName, (c, o) => c.X = (int)o);
                _setterMap.Add(YPropertyName, (c, o) => c.Y = (int)o);
                _setterMap.Add(ContentOpacityPropertyName, (c, o) => c.ContentOpacity = (double)o);
                _setterMap.Add(OpacityPropertyName, (c, o) => c.Opacity = (double)o);
                _setterMap.Add(LeftOffsetPropertyName, (c, o) => c.LeftOffset = (double)o);
                _setterMap.Add(LeftPercentOffsetPropertyName, (c, o) => c.LeftPercentOffset = (double)o);
                _setterMap.Add(TopOffsetPropertyName, (c, o) => c.TopOffset = (double)o);
                _setterMap.Add(TopPercentOffsetPropertyName, (c, o) => c.TopPercentOffset = (double)o);
                _setterMap.Add(HeightPropertyName, (c, o) => c.Height = (int)o);
                _setterMap.Add(WidthPropertyName, (c, o) => c.Width = (int)o);
                _setterMap.Add(IsSelectedPropertyName, (c, o) => c.IsSelected = (bool)o);
                _setterMap.Add(ModelTypePropertyName, (c, o) => c.ModelType = (ModelTypes)o);
                _setterMap.Add(SelectedStatusPropertyName, (c, o) => c.SelectedStatus = (double)o);
                _setterMap.Add(HorizontalAlignmentPropertyName, (c, o) => c.HorizontalAlignment = (CellContentHorizontalAlignment)o);
                _setterMap.Add(VerticalAlignmentPropertyName, (c, o) => c.VerticalAlignment = (CellContentVerticalAlignment)o);
                _setterMap.Add(BackgroundPropertyName, (c, o) => c.Background = (Brush)o);
                _setterMap.Add(SelectedBackgroundPropertyName, (c, o) => c.SelectedBackground = (Brush)o);
                _setterMap.Add(RenderValuePropertyName, (c, o) => c.RenderValue = (string)o);
                _setterMap.Add(OriginalValuePropertyName, (c, o) => c.OriginalValue = o);
                _setterMap.Add(TextColorPropertyName, (c, o) => c.TextColor = (Brush)o);
                _setterMap.Add(FontInfoPropertyName, (c, o) => c.FontInfo = (FontInfo)o);
                _setterMap.Add(VirtualizationPercentagePropertyName, (c, o) => c.VirtualizationPercentage = (double)o);
                _setterMap.Add(PaddingLeftPropertyName, (c, o) => c.PaddingLeft = (int)o);
                _setterMap.Add(PaddingTopPropertyName, (c, o) => c.PaddingTop = (int)o);
                _setterMap.Add(PaddingRightPropertyName, (c, o) => c.PaddingRight = (int)o);
                _setterMap.Add(PaddingBottomPropertyName, (c, o) => c.PaddingBottom = (int)o);
            }
        }

        /// <summary>
        /// Mirrors the setter table name for name. Value-type results are boxed on each read.
        /// </summary>
        protected void EnsureGetterMap()
        {
            if (_getterMap == null)
            {
                _getterMap = new Dictionary<string, Func<CellModel, Object>>();
                _getterMap.Add(XPropertyName, (c) => c.X);
                _getterMap.Add(YPropertyName, (c) => c.Y);
                _getterMap.Add(ContentOpacityPropertyName, (c) => c.ContentOpacity);
                _getterMap.Add(OpacityPropertyName, (c) => c.Opacity);
                _getterMap.Add(LeftOffsetPropertyName, (c) => c.LeftOffset);
                _getterMap.Add(LeftPercentOffsetPropertyName, (c) => c.LeftPercentOffset);
                _getterMap.Add(TopOffsetPropertyName, (c) => c.TopOffset);
                _getterMap.Add(TopPercentOffsetPropertyName, (c) => c.TopPercentOffset);
                _getterMap.Add(HeightPropertyName, (c) => c.Height);
                _getterMap.Add(WidthPropertyName, (c) => c.Width);
                _getterMap.Add(IsSelectedPropertyName, (c) => c.IsSelected);
                _getterMap.Add(ModelTypePropertyName, (c) => c.ModelType);
                _getterMap.Add(SelectedStatusPropertyName, (c) => c.SelectedStatus);
                _getterMap.Add(HorizontalAlignmentPropertyName, (c) => c.HorizontalAlignment);
                _getterMap.Add(VerticalAlignmentPropertyName, (c) => c.VerticalAlignment);
                _getterMap.Add(BackgroundPropertyName, (c) => c.Background);
                _getterMap.Add(SelectedBackgroundPropertyName, (c) => c.SelectedBackground);
                _getterMap.Add(RenderValuePropertyName, (c) => c.RenderValue);
                _getterMap.Add(OriginalValuePropertyName, (c) => c.OriginalValue);
                _getterMap.Add(TextColorPropertyName, (c) => c.TextColor);
                _getterMap.Add(FontInfoPropertyName, (c) => c.FontInfo);
                _getterMap.Add(VirtualizationPercentagePropertyName, (c) => c.VirtualizationPercentage);
                _getterMap.Add(PaddingLeftPropertyName, (c) => c.PaddingLeft);
                _getterMap.Add(PaddingTopPropertyName, (c) => c.PaddingTop);
                _getterMap.Add(PaddingRightPropertyName, (c) => c.PaddingRight);
                _getterMap.Add(PaddingBottomPropertyName, (c) => c.PaddingBottom);
            }
        }

        /// <summary>
        /// Mapped names go through typed setters; any other name becomes a named value. So a
        /// misspelled property name is stored silently as a named value instead of failing.
        /// </summary>
        internal virtual void SetPropertyValue(string propertyName, Object value)
        {
            this.EnsureSetterMap();

            if (_setterMap.ContainsKey(propertyName))
            {
                _setterMap[propertyName](this, value);
            }
            else
            {
                this.SetNamedValue(propertyName, value);
            }
        }

        /// <summary>
        /// Looks up typed properties first, then named values, and returns null when a name is in
        /// neither.
        /// </summary>
        internal virtual Object GetPropertyValue(string propertyName)
        {
            this.EnsureGetterMap();

            if (_getterMap.ContainsKey(propertyName))
            {
                return _getterMap[propertyName](this);
            }

            // A named value can never hide a typed property of the same name, because the typed
            // table is checked first.
            if (this.HasNamedValue(propertyName))
            {
                return this.GetNamedValue(propertyName);
            }

            return null;
        }
        #endregion
    }

    /// <summary>
    /// Adds a date or date-with-offset value, a display format and a formatter to the base cell.
    /// These are reachable by string through overridden lookups and included in the export.
    /// </summary>
    internal class DateTimeCellModel : CellModel
    {
        public const string DateTimeValuePropertyName = "DateTimeValue";
        private DateTime _dateTimeValue;
        public DateTime DateTimeValue
        {
            get
            {
                return this._dateTimeValue;
            }
            set
            {
                DateTime oldValue = this._dateTimeValue;
                this._dateTimeValue = value;
                if (this._dateTimeValue != oldValue)
                {
                    this.OnPropertyChanged(DateTimeValuePropertyName, oldValue, this._dateTimeValue);
                }
            }
        }

        public const string DateTimeOffsetValuePropertyName = "DateTimeOffsetValue";
        DateTimeOffset _dateTimeOffsetValue;
        public DateTimeOffset DateTimeOffsetValue
        {
            get
            {
                return this._dateTimeOffsetValue;
            }
            set
            {
                DateTimeOffset oldValue = this._dateTimeOffsetValue;
                this._dateTimeOffsetValue = value;
                if (this._dateTimeOffsetValue != oldValue)
                {
                    this.OnPropertyChanged(DateTimeOffsetValuePropertyName, oldValue, this._dateTimeOffsetValue);
                }
            }
        }

        public const string DateTimeFormatPropertyName = "DateTimeFormat";
        DateTimeFormats _dateTimeFormat;
        public DateTimeFormats DateTimeFormat
        {
            get
            {
                return this._dateTimeFormat;
            }
            set
            {
                DateTimeFormats oldValue = this._dateTimeFormat;
                this._dateTimeFormat = value;
                if (this._dateTimeFormat != oldValue)
                {
                    this.OnPropertyChanged(DateTimeFormatPropertyName, oldValue, this._dateTimeFormat);
                }
            }
        }

        public const string FormatterPropertyName = "Formatter";
        /// <summary>
        /// Only assigned through the Formatter property; it is null until then.
        /// </summary>
        DateTimeColumnValueFormatter _formatter;

        /// <summary>
        /// The formatter is used without a null check, so Formatter must be set before calling this
        /// or a NullReferenceException is thrown.
        /// </summary>
        public string Format(DateTime date)
        {
            return this._formatter.FormatDate(date);
        }

        /// <summary>
        /// Same precondition as Format: a Formatter must already be assigned.
        /// </summary>
        public string FormatOffset(DateTimeOffset offset)
        {
            return this._formatter.FormatDateTimeOffset(offset);
        }

        /// <summary>
        /// The formatter is compared by reference, and a change to it is routed as a content
        /// change.
        /// </summary>
        public DateTimeColumnValueFormatter Formatter 
        {
            get
            {
                return this._formatter;
            }
            set
            {
                DateTimeColumnValueFormatter oldValue = this._formatter;
                this._formatter = value;
                if (this._formatter != oldValue)
                {
                    this.OnPropertyChanged(DateTimeCellModel.FormatterPropertyName, oldValue, this._formatter);
                }
            }
        }

        public const string IsOffsetValuePropertyName = "IsOffsetValue";
        private bool _isOffsetValue;
        /// <summary>
        /// Selects which value a consumer is expected to show: DateTimeOffsetValue when true,
        /// DateTimeValue otherwise. Both are kept and exported.
        /// </summary>
        public bool IsOffsetValue
        {
            get
            {
                return this._isOffsetValue;
            }

            set
            {
                bool oldValue = this._isOffsetValue;
                this._isOffsetValue = value;
                if (this._isOffsetValue != oldValue)
                {
                    this.OnPropertyChanged(IsOffsetValuePropertyName, oldValue, this._isOffsetValue);
                }
            }
        }

        /// <summary>
        /// The base constructor, including Reset, has already run when this body starts, so the
        /// dirty entries added here survive construction.
        /// </summary>
        public DateTimeCellModel()
            : base()
        {
            // The field already holds DateTime.MinValue by default, so this assignment is not a
            // change and notifies nothing. That is why the name is marked dirty explicitly on the
            // next line.
            this.DateTimeValue = DateTime.MinValue;
            this.MarkDirty(DateTimeValuePropertyName);
            // The default DateTimeOffset equals DateTimeOffset.MinValue, so this assignment is
            // also silent and needs the explicit mark that follows.
            this.DateTimeOffsetValue = DateTimeOffset.MinValue;
            this.MarkDirty(DateTimeOffsetValuePropertyName);
        }

        /// <summary>
        /// Adds the four date property names on top of the base string-keyed setter. Each value
        /// must be boxed as the exact type, or the cast throws InvalidCastException.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, Object value)
        {
            // The base runs first. For the four date names it finds no typed entry and stores them
            // as named values too, before the typed setters below are applied.
            base.SetPropertyValue(propertyName, value);

            // handle getting and setting of id-mapped properties for DateTimeCellModel
            if (propertyName == DateTimeCellModel.DateTimeFormatPropertyName)
            {
                this.DateTimeFormat = (DateTimeFormats)value;
            }

            if (propertyName == DateTimeCellModel.DateTimeValuePropertyName)
            {
                this.DateTimeValue = (DateTime)value;
            }

            if (propertyName == DateTimeOffsetValuePropertyName)
            {
                this.DateTimeOffsetValue = (DateTimeOffset)value;
            }

            if (propertyName == DateTimeCellModel.IsOffsetValuePropertyName)
            {
                this.IsOffsetValue = (bool)value;
            }
        }

        /// <summary>
        /// The date names are checked before the base lookup, so the typed values are returned for
        /// them instead of any copy kept among the named values.
        /// </summary>
        internal override Object GetPropertyValue(string propertyName)
        {
            // handle getting of id-mapped properties for DateTimeCellModel
            if (propertyName == DateTimeCellModel.DateTimeFormatPropertyName)
            {
                return this.DateTimeFormat;
            }

            if (propertyName == DateTimeCellModel.DateTimeValuePropertyName)
            {
                return this.DateTimeValue;
            }

            if (propertyName == DateTimeCellModel.DateTimeOffsetValuePropertyName)
            {
                return this.DateTimeOffsetValue;
            }

            if (propertyName == DateTimeCellModel.IsOffsetValuePropertyName)
            {
                return this.IsOffsetValue;
            }

            // Any other name falls back to the base typed table and then to named values.
            return base.GetPropertyValue(propertyName);
        }

        /// <summary>
        /// Makes sure the export is a DateTimeCellModelExport before the base fills the shared
        /// fields, so the cast below works.
        /// </summary>
        public override ExportData.CellModelExport CreateModelExport(ExportData.CellModelExport export)
        {
            // A caller that passes a plain CellModelExport skips this branch, and the cast below
            // then throws InvalidCastException.
            if(export == null)
                export = new ExportData.DateTimeCellModelExport();

            // The base returns the same instance it was given, so the shared fields end up in the
            // date export.
            export = base.CreateModelExport(export);
            ExportData.DateTimeCellModelExport dte = (ExportData.DateTimeCellModelExport)export;
            dte.DateTimeValue = this.DateTimeValue;
            dte.DateTimeOffsetValue = this.DateTimeOffsetValue;
            // The format is stored as its integer enum value, not as a name.
            dte.DateTimeFormat = (int)this.DateTimeFormat;
            dte.IsOffsetValue = this.IsOffsetValue;

            return dte;
        }
    }


}
