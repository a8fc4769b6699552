/*
 * Holds a grid column's appearance settings and pushes them to cell models. Background, TextColor,
 * FontInfo and the alignments each have a derived Actual counterpart. A setter calls
 * OnPropertyChanged, which fires PropertyChanged, then PropertyUpdatedOverride, which records the
 * name as user-set and recomputes the Actual value with its own nested notification, and finally
 * DefinitionPropertyUpdated. Extra values live in a lazily created named-value dictionary and are
 * copied to data cells on binding. ReplayUserProperties re-raises notifications for every recorded
 * name in first-change order, while subclasses supply the cell model, style key and defaults.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Media;

#pragma warning disable 162
#pragma warning disable 67

    /// <summary>
    /// Abstract base for column definitions in which every property change funnels through
    /// OnPropertyChanged. The constructor seeds the Actual brushes and font from the virtual
    /// default getters, so a subclass override of those getters runs before the subclass
    /// constructor body.
    /// </summary>
    [System.Runtime.CompilerServices.Widget]
    internal abstract class DefinitionBase : INotifyPropertyChanged
    {
    #region ExternalObject

        internal const string ExternalObjectPropertyName = "ExternalObject";
        object _externalObject;

        /// <summary>
        /// Gets/Sets the ExternalObject.
        /// </summary>
        internal object ExternalObject
        {
            get
            {
                return _externalObject;
            }
            set
            {
                var oldValue = _externalObject;
                _externalObject = value;

                // Comparison is by reference, so assigning a boxed value such as (object)5 twice
                // raises the change both times, because each boxing creates a new object.
                if (this._externalObject != oldValue)
                {
                    this.OnPropertyChanged(ExternalObjectPropertyName,
                       CellPropertyAnimationType.IgnoredValue,
                        oldValue,
                       this._externalObject);
                }
            }
        }

    #endregion // ExternalObject

    #region Background

        public const string BackgroundPropertyName = "Background";
        private Brush _background = null;

        /// <summary>
        /// Gets/Sets the Background .
        /// </summary>
        public Brush Background
        {

            get
            {
                return _background;
            }
            set
            {
                var oldValue = _background;
                _background = value;

                // Brushes compare by reference, so a different brush object with the same color
                // still raises the change. User-facing properties pass IgnoredValue, while their
                // Actual counterparts pass BrushValue, EnumValue or FontValue.
                if (_background != oldValue)
                {
                    this.OnPropertyChanged(BackgroundPropertyName, 
                        CellPropertyAnimationType.IgnoredValue, 
                        oldValue, 
                        _background);
                }
            }
        }

        public const string ActualBackgroundPropertyName = "ActualBackground";
        private Brush _actualBackground;

        /// <summary>
        /// The resolved background handed to cells in OnAttaching is the user Background when it is
        /// non-null, otherwise GetDefaultBackgroundColor; only code in this assembly can set it.
        /// </summary>
        public Brush ActualBackground
        {

            get
            {
                return _actualBackground;
            }
            internal set
            {
                var oldValue = _actualBackground;
                _actualBackground = value;

                if (_actualBackground != oldValue)
                {
                    this.OnPropertyChanged(ActualBackgroundPropertyName,
                        CellPropertyAnimationType.BrushValue,
                        oldValue, 
                        _actualBackground);
                }
            }
        }

    #endregion // Background

    #region ContentOpacity

        public const string ContentOpacityPropertyName = "ContentOpacity";
        /// <summary>
        /// Starts fully opaque; the setter does no clamping, so any value reaches the cell models
        /// as given.
        /// </summary>
        private double _contentOpacity = 1.0;

        /// <summary>
        /// Gets/Sets the ContentOpacity .
        /// </summary>
        public double ContentOpacity
        {

            get
            {
                return _contentOpacity;
            }
            set
            {
                var oldValue = _contentOpacity;
                _contentOpacity = value;

                // Unlike the other appearance values, opacity has no Actual counterpart;
                // OnAttaching reads ContentOpacity directly.
                if (_contentOpacity != oldValue)
                {
                    this.OnPropertyChanged(ContentOpacityPropertyName, 
                        CellPropertyAnimationType.DoubleValue,
                        oldValue, 
                        _contentOpacity);
                }
            }
        }

    #endregion // ContentOpacity

    #region HorizontalAlignment

        public const string HorizontalAlignmentPropertyName = "HorizontalAlignment";

        /// <summary>
        /// Auto defers the choice to DetermineHorizontalAlignment when PropertyUpdatedOverride
        /// processes the change.
        /// </summary>
        private CellContentHorizontalAlignment _horizontalAlignment = CellContentHorizontalAlignment.Auto;

        /// <summary>
        /// Gets/Sets the HorizontalAlignment.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public CellContentHorizontalAlignment HorizontalAlignment
        {

            get
            {
                return _horizontalAlignment;
            }
            set
            {
                var oldValue = _horizontalAlignment;
                _horizontalAlignment = value;

                if (_horizontalAlignment != oldValue)
                {
                    this.OnPropertyChanged(HorizontalAlignmentPropertyName,
                         CellPropertyAnimationType.IgnoredValue,
                        oldValue, 
                        _horizontalAlignment);
                }
            }
        }

    #endregion // HorizontalAlignment

    #region VerticalAlignment

        public const string VerticalAlignmentPropertyName = "VerticalAlignment";

        private CellContentVerticalAlignment _verticalAlignment = CellContentVerticalAlignment.Auto;

        /// <summary>
        /// Gets/Sets the VerticalAlignment.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public CellContentVerticalAlignment VerticalAlignment
        {

            get
            {
                return _verticalAlignment;
            }
            set
            {
                var oldValue = _verticalAlignment;
                _verticalAlignment = value;

                if (_verticalAlignment != oldValue)
                {
                    this.OnPropertyChanged(DefinitionBase.VerticalAlignmentPropertyName,
                         CellPropertyAnimationType.IgnoredValue, 
                        oldValue, 
                        _verticalAlignment);
                }
            }
        }

    #endregion // VerticalAlignment

    #region ActualHorizontalAlignment

        public const string ActualHorizontalAlignmentPropertyName = "ActualHorizontalAlignment";

        /// <summary>
        /// Holds the enum's default value until HorizontalAlignment first changes; the constructor
        /// does not compute it from the Auto setting.
        /// </summary>
        private CellContentHorizontalAlignment _actualHorizontalAlignment;

        /// <summary>
        /// Gets/Sets the ActualHorizontalAlignment.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public CellContentHorizontalAlignment ActualHorizontalAlignment
        {

            get
            {
                return _actualHorizontalAlignment;
            }
            internal set
            {
                var oldValue = _actualHorizontalAlignment;
                _actualHorizontalAlignment = value;

                if (_actualHorizontalAlignment != oldValue)
                {
                    this.OnPropertyChanged(ActualHorizontalAlignmentPropertyName, 
                        CellPropertyAnimationType.EnumValue,
                        oldValue, 
                        _actualHorizontalAlignment);
                }
            }
        }

    #endregion // ActualHorizontalAlignment

    #region ActualVerticalAlignment

        public const string ActualVerticalAlignmentPropertyName = "ActualVerticalAlignment";

        /// <summary>
        /// Starts at Center, which matches what DetermineVerticalAlignment returns for the default
        /// Auto setting, but it is recomputed only when VerticalAlignment changes.
        /// </summary>
        private CellContentVerticalAlignment _actualVerticalAlignment = CellContentVerticalAlignment.Center;

        /// <summary>
        /// Gets/Sets the ActualVerticalAlignment.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public CellContentVerticalAlignment ActualVerticalAlignment
        {

            get
            {
                return _actualVerticalAlignment;
            }
            internal set
            {
                var oldValue = _actualVerticalAlignment;
                _actualVerticalAlignment = value;

                if (_actualVerticalAlignment != oldValue)
                {
                    this.OnPropertyChanged(DefinitionBase.ActualVerticalAlignmentPropertyName
                        , CellPropertyAnimationType.EnumValue,
                        oldValue, 
                        _actualVerticalAlignment);
                }
            }
        }

    #endregion // ActualVerticalAlignment

    #region TextColor

        public const string TextColorPropertyName = "TextColor";
        /// <summary>
        /// Null means the column uses GetDefaultTextColor, which the constructor has already placed
        /// in ActualTextColor.
        /// </summary>
        private Brush _textColor;

        /// <summary>
        /// Gets/Sets the TextColor.
        /// </summary>
        public Brush TextColor
        {
            get
            {
                return _textColor;
            }
            set
            {

                var oldValue = _textColor;
                _textColor = value;

                if (_textColor != oldValue)
                {
                    this.OnPropertyChanged(DefinitionBase.TextColorPropertyName, 
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, 
                        _textColor);
                }
            }
        }

        public const string ActualTextColorPropertyName = "ActualTextColor";
        private Brush _actualTextColor;

        public Brush ActualTextColor
        {
            get
            {
                return _actualTextColor;
            }

            internal set
            {
                var oldValue = _actualTextColor;
                _actualTextColor = value;

                if (_actualTextColor != oldValue)
                {
                    this.OnPropertyChanged(ActualTextColorPropertyName, 
                        CellPropertyAnimationType.BrushValue,
                        oldValue, 
                        _actualTextColor);
                }
            }
        }

    #endregion // TextColor

    #region FontInfo
        
        public const string FontInfoPropertyName = "FontInfo";
        /// <summary>
        /// Null by default; unlike the brushes, a null FontInfo is copied to ActualFontInfo as is
        /// rather than replaced by GetDefaultFontInfo.
        /// </summary>
        private FontInfo _fontInfo;

        /// <summary>
        /// Gets/Sets the FontInfo.
        /// </summary>
        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public FontInfo FontInfo
        {

            get
            {
                return _fontInfo;
            }
            set
            {
                var oldValue = _fontInfo;
                _fontInfo = value;

                if (_fontInfo != oldValue)
                {
                    this.OnPropertyChanged(FontInfoPropertyName, 
                        CellPropertyAnimationType.IgnoredValue,
                        oldValue, 
                        _fontInfo);
                }
            }
        }

        public const string ActualFontInfoPropertyName = "ActualFontInfo";
        /// <summary>
        /// Backing field for the resolved font, seeded with GetDefaultFontInfo in the constructor.
        /// </summary>
        private FontInfo _actualActualFontInfo;

        [System.Runtime.CompilerServices.SuppressWidgetMember("")]
        public FontInfo ActualFontInfo
        {

            get
            {
                return _actualActualFontInfo;
            }
            internal set
            {
                var oldValue = _actualActualFontInfo;
                _actualActualFontInfo = value;

                if (_actualActualFontInfo != oldValue)
                {
                    this.OnPropertyChanged(DefinitionBase.ActualFontInfoPropertyName, 
                        CellPropertyAnimationType.FontValue,
                        oldValue, 
                        _actualActualFontInfo);
                }
            }
        }
    #endregion // FontInfo

    #region NamedValues
        /// <summary>
        /// Created on the first SetNamedValue call, so every reader treats a null dictionary as
        /// empty.
        /// </summary>
        FastIterationDictionary<string, object> _namedValues;

        /// <summary>
        /// Stores the value under the name and raises OnPropertyChanged with the given animation
        /// type only when the value differs by Equals from the previous one. A missing name counts
        /// as a previous null, so first setting a name to null stores it silently. Setting 5 over 5
        /// stores it but raises nothing, while null over 5 raises because the old value is non-null
        /// and not equal.
        /// </summary>
        public void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value)
        {
            if (_namedValues == null)
            {
                _namedValues = new FastIterationDictionary<string, object>();
            }

            object oldValue = null;
            if (_namedValues.ContainsKey(valueName))
            {
                oldValue = _namedValues[valueName];
            }

            // The value is stored before the comparison, so PropertyUpdatedOverride and listeners
            // already see it through GetNamedValue.
            _namedValues[valueName] = value;

            bool changed = false;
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
                this.OnPropertyChanged(valueName, animationType, oldValue, value);
            }
        }

        public bool HasNamedValues()
        {
            if (_namedValues == null)
            {
                return false;
            }

            return _namedValues.Count > 0;
        }

        /// <summary>
        /// Exposes the raw dictionary for the index walk in OnDataBind; it is null until a named
        /// value has been set.
        /// </summary>
        internal FastIterationDictionary<string, object> InternalNamedValues
        {
            get { return _namedValues; }
        }

        public bool HasNamedValue(string valueName)
        {
            if (_namedValues == null)
            {
                return false;
            }

            return _namedValues.ContainsKey(valueName);
        }

        /// <summary>
        /// Removal raises no change notification and leaves the name in the user-value records, so
        /// a later replay finds no stored value for it.
        /// </summary>
        public void RemoveNamedValue(string valueName)
        {
            if (_namedValues == null)
            {
                return;
            }

            if (_namedValues.ContainsKey(valueName))
            {
                _namedValues.Remove(valueName);
            }
        }

        /// <summary>
        /// Returns null both for a missing name and for a name stored with null; HasNamedValue
        /// tells the two apart.
        /// </summary>
        public object GetNamedValue(string valueName)
        {
            if (_namedValues == null)
            {
                return null;
            }

            if (_namedValues.ContainsKey(valueName))
            {
                return _namedValues[valueName];
            }

            return null;
        }
    #endregion // NamedValues

    #region Methods
        /// <summary>
        /// Builds the cell model through the subclass factory and stamps it with the style key the
        /// caller resolved.
        /// </summary>
        protected internal CellModel CreateModel(CellPath path, string resolvedStyleKey)
        {
            CellModel cellModel = this.CreateModelOverride(path);
            cellModel.StyleKey = resolvedStyleKey;

            return cellModel;
        }
        
        /// <summary>
        /// Helper method that creates a content model.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        protected abstract CellModel CreateModelOverride(CellPath path);

        protected internal abstract string GetStyleKey(
            CellPath path,
            Grid grid,
            object resolvedValue);

        /// <summary>
        /// Initialises a cell model from this definition's resolved Actual values rather than the
        /// user-set ones. Position offsets and virtualization percentage are reset to zero and
        /// opacity to one, so every attach starts from the same state.
        /// </summary>
        internal virtual void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            // cell type specific attributes.
            var contentModel = cellModel;

            contentModel.IsPlaceholdContentNeeded = grid.Model.IsPlaceholderContentNeeded;
            contentModel.HorizontalAlignment = this.ActualHorizontalAlignment;
            contentModel.VerticalAlignment = this.ActualVerticalAlignment;
            contentModel.LeftOffset = 0.0;
            contentModel.TopOffset = 0.0;
            contentModel.LeftPercentOffset = 0.0;
            contentModel.TopPercentOffset = 0.0;
            contentModel.ContentOpacity = 1;
            contentModel.VirtualizationPercentage = 0;
            contentModel.Opacity = 1.0;

            // This replaces the neutral 1 set above with the column's opacity.
            contentModel.ContentOpacity = this.ContentOpacity;

            contentModel.TextColor = this.ActualTextColor;
            contentModel.Background = this.ActualBackground;
            contentModel.FontInfo = this.ActualFontInfo;

            // An existing manager is kept, so only the first attach of a model creates a
            // DefaultCellActionManager for it.
            if (contentModel.ActionManager == null)
            {
                contentModel.ActionManager = new DefaultCellActionManager(grid, contentModel);
            }
        }

        /// <summary>
        /// Copies every live named value to the cell model for data cells; header cells never
        /// receive them. The key, removal-flag and value lists are read at the same index, and
        /// slots flagged in RemovedList are skipped.
        /// </summary>
        internal virtual void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            if (!cellModel.Path.IsHeaderCell && this.HasNamedValues())
            {
                var values = this.InternalNamedValues;
                var valueKeys = values.KeyList;
                var valueCount = valueKeys.Count;
                var removed = values.RemovedList;
                var valueList = values.ValueList;

                for (int i = 0; i < valueCount; i++)
                {
                    if (!removed[i])
                    {
                        cellModel.SetNamedValue(valueKeys[i], valueList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Re-raises notifications for every name ever marked as user-set, in the order each was
        /// first changed. ReplayUserProperty handles the built-in appearance names. Any name it
        /// declines, including every name starting with Actual, is then tried as a named value.
        /// </summary>
        protected internal void ReplayUserProperties()
        {
            // Count is re-read on each pass, so names appended to the list during replay are
            // visited as well.
            for (int i = 0; i < this._hasUserValueProperties.Count; i++)
            {
                if (!this.ReplayUserProperty(this._hasUserValueProperties[i]))
                {
                    this.ReplayUserNamedValue(this._hasUserValueProperties[i]);
                }
            }
        }

        /// <summary>
        /// Runs PropertyUpdatedOverride directly with the stored value as both old and new.
        /// Subclass reactions rerun, but neither PropertyChanged nor DefinitionPropertyUpdated
        /// fires. Returns false when no value is stored under the name.
        /// </summary>
        protected virtual bool ReplayUserNamedValue(string valueName)
        {
            if (this.HasNamedValue(valueName))
            {
                var animationType = CellPropertyAnimationType.None;

                // Names that arrive from ReplayUserProperties always have a recorded type, because
                // MarkUserValue fills the list and this dictionary together; None covers other
                // callers.
                if (this._userAnimationTypes.ContainsKey(valueName))
                {
                    animationType = this._userAnimationTypes[valueName];
                }

                this.PropertyUpdatedOverride(valueName, 
                    animationType, 
                    this.GetNamedValue(valueName), 
                    this.GetNamedValue(valueName));

                return true;
            }

            return false;
        }

        /// <summary>
        /// For a user-facing property, raises the notification of its Actual counterpart with the
        /// current value as both old and new, so listeners reapply what cells should show.
        /// ContentOpacity re-raises itself. Returns true when the name was handled.
        /// </summary>
        protected virtual bool ReplayUserProperty(string propertyName)
        {
            // Names starting with Actual are never replayed here; they are reached through their
            // user-facing names instead.
            if (propertyName.StartsWith("Actual"))
            {
                return false;
            }

            switch (propertyName)
            {
                case (BackgroundPropertyName):
                    // The nested OnPropertyChanged also reaches PropertyUpdatedOverride, which has
                    // no case for Actual names, so nothing is recomputed.
                    this.OnPropertyChanged(
                        ActualBackgroundPropertyName,
                        CellPropertyAnimationType.BrushValue,
                        this.ActualBackground,
                        this.ActualBackground);

                    return true;

                case (ContentOpacityPropertyName):
                    this.OnPropertyChanged(
                        DefinitionBase.ContentOpacityPropertyName,
                        CellPropertyAnimationType.DoubleValue,
                        this.ContentOpacity,
                        this.ContentOpacity);

                    return true;

                case (DefinitionBase.FontInfoPropertyName):
                    this.OnPropertyChanged(
                        DefinitionBase.ActualFontInfoPropertyName,
                        CellPropertyAnimationType.FontValue,
                        this.ActualFontInfo,
                        this.ActualFontInfo);
                    return true;

                case (DefinitionBase.HorizontalAlignmentPropertyName):
                    this.OnPropertyChanged(
                        DefinitionBase.ActualHorizontalAlignmentPropertyName,
                        CellPropertyAnimationType.EnumValue,
                        this.ActualHorizontalAlignment,
                        this.ActualHorizontalAlignment);

                    return true;

                case (DefinitionBase.TextColorPropertyName):
                    this.OnPropertyChanged(
                        DefinitionBase.ActualTextColorPropertyName,
                        CellPropertyAnimationType.BrushValue,
                        this.ActualTextColor,
                        this.ActualTextColor);

                    return true;

                case (DefinitionBase.VerticalAlignmentPropertyName):
                    this.OnPropertyChanged(
                        DefinitionBase.ActualVerticalAlignmentPropertyName,
                        CellPropertyAnimationType.EnumValue,
                        this.ActualVerticalAlignment,
                        this.ActualVerticalAlignment);

                    return true;
            }

            return false;
        }

        /// <summary>
        /// Carries only the property name; listeners that need the old and new values or the
        /// animation type use DefinitionPropertyUpdated.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters: PropertyChanged fires first, then PropertyUpdatedOverride derives Actual
        /// values whose setters re-enter this method, and only then does DefinitionPropertyUpdated
        /// fire. Setting Background to a new brush therefore raises PropertyChanged for Background,
        /// then both events for ActualBackground, then DefinitionPropertyUpdated for Background
        /// last.
        /// </summary>
        protected void OnPropertyChanged(string propertyName,
            CellPropertyAnimationType propertyType,
            object oldValue,
            object newValue)
        {
            if(this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            this.PropertyUpdatedOverride(propertyName, propertyType, oldValue, newValue);

            if (this.DefinitionPropertyUpdated != null)
            {
                this.DefinitionPropertyUpdated(this, new DefinitionPropertyUpdatedEventArgs()
                {
                    PropertyName = propertyName,
                    AnimationType = propertyType,
                    NewValue = newValue,
                    OldValue = oldValue
                });
            }
        }

        /// <summary>
        /// Records the name as user-set, then turns a user-facing value into its Actual value. Null
        /// brushes fall back to the virtual defaults, and Auto alignments go to
        /// DetermineVerticalAlignment and DetermineHorizontalAlignment. Every change passes through
        /// here, including Actual and named values. An override that skips the base call leaves the
        /// user-value records and Actual values unchanged.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(
            string propertyName,
            CellPropertyAnimationType propertyType,
            object oldValue,
            object newValue)
        {
            // Marking comes first for every name, so Actual names that the constructor sets to a
            // non-null default also end up in the replay list.
            this.MarkUserValue(propertyName, propertyType);

            switch (propertyName)
            {
                case (DefinitionBase.TextColorPropertyName):
                    if (this.TextColor != null)
                    {
                        this.ActualTextColor = this.TextColor;
                    }
                    else
                    {
                        this.ActualTextColor = this.GetDefaultTextColor();
                    }
                    break;
                case (DefinitionBase.BackgroundPropertyName):
                    if (this.Background != null)
                    {
                        this.ActualBackground = this.Background;
                    }
                    else
                    {
                        this.ActualBackground = this.GetDefaultBackgroundColor();
                    }
                    break;
                case (DefinitionBase.VerticalAlignmentPropertyName):
                    // With VerticalAlignment at Auto, the base DetermineVerticalAlignment gives
                    // Center; any other value is copied as is.
                    if (this.VerticalAlignment == CellContentVerticalAlignment.Auto)
                    {
                        this.ActualVerticalAlignment = this.DetermineVerticalAlignment();
                    }
                    else
                    {
                        this.ActualVerticalAlignment = this.VerticalAlignment;
                    }
                    break;
                case (DefinitionBase.HorizontalAlignmentPropertyName):
                    if (this.HorizontalAlignment == CellContentHorizontalAlignment.Auto)
                    {
                        this.ActualHorizontalAlignment = this.DetermineHorizontalAlignment();
                    }
                    else
                    {
                        this.ActualHorizontalAlignment = this.HorizontalAlignment;
                    }
                    break;
                case (DefinitionBase.FontInfoPropertyName):
                    // Copied as is, even when null; among the shown members, only the constructor
                    // uses GetDefaultFontInfo.
                    this.ActualFontInfo = this.FontInfo;
                    break;
            }
        }

        /// <summary>
        /// Returns the live user-value set and ordered list, not copies, so changes made through
        /// them affect replay.
        /// </summary>
        protected HashSet<string> HasUserValue
        {
            get { return _hasUserValue; }
        }

        protected List<string> HasUserValueProperties
        {
            get { return _hasUserValueProperties; }
        }

        /// <summary>
        /// The set answers membership checks, the list keeps first-change order for replay, and the
        /// dictionary keeps the animation type from that first change; MarkUserValue keeps all
        /// three in step.
        /// </summary>
        private HashSet<string> _hasUserValue = new HashSet<string>();
        private List<string> _hasUserValueProperties = new List<string>();
        private Dictionary<string, CellPropertyAnimationType> _userAnimationTypes = new Dictionary<string, CellPropertyAnimationType>();

        /// <summary>
        /// Only the first change of a name is recorded, so a later change with a different
        /// animation type leaves the first type in place. The set check also keeps Dictionary.Add
        /// from throwing on a repeated name.
        /// </summary>
        private void MarkUserValue(string propertyName, CellPropertyAnimationType animationType)
        {
            if (_hasUserValue.Contains(propertyName))
            {
                return;
            }

            _hasUserValue.Add(propertyName);
            
            _hasUserValueProperties.Add(propertyName);
            
            this._userAnimationTypes.Add(propertyName, animationType);
        }

        /// <summary>
        /// Returns HorizontalAlignment unless it is Auto, in which case it returns Left.
        /// PropertyUpdatedOverride calls this only for Auto, so the base result there is always
        /// Left and a subclass override decides the Auto result.
        /// </summary>
        protected virtual CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
                return this.HorizontalAlignment;

            return CellContentHorizontalAlignment.Left;
        }

        /// <summary>
        /// Same pattern as the horizontal case, falling back to Center for Auto.
        /// </summary>
        protected virtual CellContentVerticalAlignment DetermineVerticalAlignment()
        {
            if (this.VerticalAlignment != CellContentVerticalAlignment.Auto)
                return this.VerticalAlignment;

            return CellContentVerticalAlignment.Center;
        }

        /// <summary>
        /// The default getters read shared values from GridStyleRepository; subclasses may override
        /// them, and the constructor calls them before any subclass constructor body runs.
        /// </summary>
        protected virtual Brush GetDefaultTextColor()
        {
            return GridStyleRepository.TextCellTextColor;
        }

        protected virtual FontInfo GetDefaultFontInfo()
        {
            return GridStyleRepository.TextCellFontInfo;
        }

        protected virtual Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.DefaultBackgroundColor;

        }
    #endregion // Methods

    #region Events
        /// <summary>
        /// Raised last in OnPropertyChanged with the name, animation type and old and new values;
        /// only code in this assembly can subscribe.
        /// </summary>
        internal event DefinitionPropertyUpdatedEventHandler DefinitionPropertyUpdated;
    #endregion // Events

        /// <summary>
        /// Seeds the three Actual values so cells get defaults before any user value is set. Each
        /// seeding that changes a value runs PropertyUpdatedOverride and marks the Actual name as
        /// user-set, although no event subscriber can exist yet.
        /// </summary>
        public DefinitionBase() 
        {
            this.ActualBackground = this.GetDefaultBackgroundColor();
            this.ActualTextColor = this.GetDefaultTextColor();
            this.ActualFontInfo = this.GetDefaultFontInfo();
        }
    }
}
