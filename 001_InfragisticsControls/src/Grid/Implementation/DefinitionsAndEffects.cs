using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Infragistics.Controls.Grid.Implementation

{
    internal class NumericColumn : Column 
    {
        /// <summary>
        /// NegativePrefix
        /// </summary>
        public const string NegativePrefixPropertyName = "NegativePrefix";
        private string _negativePrefix;

        /// <summary>
        /// PositivePrefix
        /// </summary>
        public const string PositivePrefixPropertyName = "PositivePrefix";
        private string _positivePrefix;

        /// <summary>
        /// NegativeSuffix
        /// </summary>
        public const string NegativeSuffixPropertyName = "NegativeSuffix";
        private string _negativeSuffix;

        /// <summary>
        /// PositiveSuffix
        /// </summary>
        public const string PositiveSuffixPropertyName = "PositiveSuffix";
        private string _positiveSuffix = "";

        /// <summary>
        /// MaxFractionDigits
        /// </summary>
        public const string MaxFractionDigitsPropertyName = "MaxFractionDigits";
        private int _maxFractionDigits = 10;
        /// <summary>
        /// MinFractionDigits
        /// </summary>
        public const string MinFractionDigitsPropertyName = "MinFractionDigits";
        private int _minFractionDigits;

        /// <summary>
        /// MinIntegerDigits
        /// </summary>
        public const string MinIntegerDigitsPropertyName = "MinIntegerDigits";
        private int _minIntegerDigits = -1;

        /// <summary>
        /// MaxIntegerDigits
        /// </summary>
        public const string MaxIntegerDigitsPropertyName = "MaxIntegerDigits";
        private int _maxIntegerDigits = -1;

        /// <summary>
        /// ShowGroupingSeparator
        /// </summary>
        public const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";
        private bool _showGroupingSeparator;

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericColumn"/> class.
        /// </summary>
        public NumericColumn()
        {
            this.ActualHorizontalAlignment = this.DetermineHorizontalAlignment();
        }

        protected override CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
            {
                return this.HorizontalAlignment;
            }

            return CellContentHorizontalAlignment.Right;
        }

        /// <summary>
        /// Gets or sets the numeric negative prefix.
        /// </summary>
        /// <value>The negative prefix.</value>
        public string NegativePrefix
        {
            get
            {
                return this._negativePrefix;
            }
            set
            {
                var oldValue = this._negativePrefix;
                this._negativePrefix = value;
                if (this._negativePrefix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.NegativePrefixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._negativePrefix);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric positive prefix.
        /// </summary>
        /// <value>The positive prefix.</value>
        public string PositivePrefix
        {
            get
            {
                return this._positivePrefix;
            }
            set
            {
                var oldValue = this._positivePrefix;
                this._positivePrefix = value;
                if (this._positivePrefix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.PositivePrefixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._positivePrefix);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric negative suffix.
        /// </summary>
        /// <value>The negative suffix.</value>
        public string NegativeSuffix
        {
            get
            {
                return this._negativeSuffix;
            }
            set
            {
                var oldValue = this._negativeSuffix;
                this._negativeSuffix = value;
                if (this._negativeSuffix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.NegativeSuffixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._negativeSuffix);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric positive suffix.
        /// </summary>
        /// <value>The positive suffix.</value>
        public string PositiveSuffix
        {
            get
            {
                return this._positiveSuffix;
            }
            set
            {
                var oldValue = this._positiveSuffix;
                this._positiveSuffix = value;
                if (this._positiveSuffix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.PositiveSuffixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._positiveSuffix);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric maximum fraction digits.
        /// </summary>
        /// <value>The maximum fraction digits.</value>
        public int MaxFractionDigits
        {
            get
            {
                return this._maxFractionDigits;
            }
            set
            {
                var oldValue = this._maxFractionDigits;
                this._maxFractionDigits = value;
                if (this._maxFractionDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MaxFractionDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._maxFractionDigits);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric minimum fraction digits.
        /// </summary>
        /// <value>The minimum fraction digits.</value>
        public int MinFractionDigits
        {
            get
            {
                return this._minFractionDigits;
            }
            set
            {
                var oldValue = this._minFractionDigits;
                this._minFractionDigits = value;
                if (this._minFractionDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MinFractionDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._minFractionDigits);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric minimum integer digits.
        /// </summary>
        /// <value>The minimum integer digits.</value>
        public int MinIntegerDigits
        {
            get
            {
                return this._minIntegerDigits;
            }
            set
            {
                var oldValue = this._minIntegerDigits;
                this._minIntegerDigits = value;
                if (this._minIntegerDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MinIntegerDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._minIntegerDigits);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric maximum integer digits.
        /// </summary>
        /// <value>The maximum integer digits.</value>
        public int MaxIntegerDigits
        {
            get
            {
                return this._maxIntegerDigits;
            }
            set
            {
                var oldValue = this._maxIntegerDigits;
                this._maxIntegerDigits = value;
                if (this._maxIntegerDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MaxIntegerDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._maxIntegerDigits);
                }
            }
        }


        /// <summary>
        /// Gets or sets the numeric show grouping separator.
        /// </summary>
        /// <value>The show grouping separator.</value>
        public bool ShowGroupingSeparator
        {
            get
            {
                return this._showGroupingSeparator;
            }
            set
            {
                var oldValue = this._showGroupingSeparator;
                this._showGroupingSeparator = value;
                if (this._showGroupingSeparator != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.ShowGroupingSeparatorPropertyName, CellPropertyAnimationType.BoolValue, oldValue, this._showGroupingSeparator);
                }
            }
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new NumericCellModel();
        }

        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "numeric";
        }


        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);
            NumericCellModel numericCellModel = (NumericCellModel)cellModel;
            numericCellModel.NumericValue = ExtractDouble(resolvedValue);
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);
            NumericCellModel numericCellModel = (NumericCellModel)cellModel;

            numericCellModel.MinFractionDigits = this.MinFractionDigits;
            numericCellModel.MaxFractionDigits = this.MaxFractionDigits;
            numericCellModel.MinIntegerDigits = this.MinIntegerDigits;
            numericCellModel.MaxIntegerDigits = this.MaxIntegerDigits;
            numericCellModel.PositivePrefix = this.PositivePrefix;
            numericCellModel.NegativePrefix = this.NegativePrefix;
            numericCellModel.PositiveSuffix = this.PositiveSuffix;
            numericCellModel.NegativeSuffix = this.NegativeSuffix;
            numericCellModel.ShowGroupingSeparator = this.ShowGroupingSeparator;
        }

        private double ExtractDouble(object value)
        {
            if (value == null) { return double.NaN; }
            if (value is int) { return (int)value; }
            if (value is double) { return (double)value; }
            if (value is float) { return (float)value; }
            if (value is long) { return (long)value; }
            if (value is decimal) { return (double)(decimal)value; }
            if (value is short) { return (short)value; }
            if (value is byte) { return (byte)value; }
            if (value is sbyte) { return (sbyte)value; }
            if (value is bool) { return (bool)value ? 1 : 0; }
            double result;
            if (value is string && double.TryParse((string)value, out result))
            {
                return result;
            }
            return double.NaN;
        }

    }

    [System.Runtime.CompilerServices.Hide]
    /// <summary>
    /// A Columnless section footer.
    /// </summary>
    internal class SectionFooter : DefinitionBase
    {
        protected override CellModel CreateModelOverride(CellPath path)
        {
            return null;
        }

        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "sectionFooter";
        }
    }

    [System.Runtime.CompilerServices.Hide]
    /// <summary>
    /// A Columnless section header.
    /// </summary>
    internal class SectionHeader : DefinitionBase
    {

        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "sectionHeader";
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return null;
        }
    }

    /// <summary>
    /// Definition of a row separators/dividers. 
    /// </summary>
    internal class RowSeparator : DefinitionBase
    {
        /// <summary>
        /// Internal. Initializes an instance of <see cref="RowSeparator"/>
        /// </summary>
        internal RowSeparator()
        {
        }
        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return (path.IsHeaderCell ? "headerRowSeparator" : "rowSeparator");
        }
        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.RowSeparatorBackgroundColor;
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new RowSeparatorModel();
        }
    }

    /// <summary>
    /// Definition of a template header.
    /// </summary>
    internal class TemplateHeader : Header
    {
        internal const string ExternalTemplateProxyPropertyName = "ExternalTemplateProxy";
        private IExternalTemplateHeaderColumn _externalTemplateProxy;
        /// <summary>
        /// Initializes an instance of <see cref="TemplateHeader"/>
        /// </summary>
        public TemplateHeader() { }
        internal IExternalTemplateHeaderColumn ExternalTemplateProxy
        {
            get { return _externalTemplateProxy; }
            set
            {
                IExternalTemplateHeaderColumn temp = _externalTemplateProxy;
                _externalTemplateProxy = value;
                if (_externalTemplateProxy != temp)
                {
                    this.OnPropertyChanged(ExternalObjectPropertyName, CellPropertyAnimationType.IgnoredValue, temp, _externalTemplateProxy);
                }
            }
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TemplateHeaderCellModel();
        }
        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            string result = "template-header-" + path.Column.ToString();
            if (_externalTemplateProxy != null)
            {
                result = _externalTemplateProxy.ResolveStyleKey(result, path, grid, resolvedValue);
            }
            return result;
        }
        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);
            TemplateHeaderCellModel myCellModel = (TemplateHeaderCellModel)cellModel;
            Column parentColumn = grid.GetContainingColumn(cellModel.Path);
            myCellModel.Value = parentColumn.ActualTitle;
        }
        internal void PrepareCreateOrUpdateCall(TemplateHeaderCellModel model, object cell)
        {
            this._externalTemplateProxy.RaiseCreateOrUpdate(model, cell);
        }
    }

    internal class TemplateColumn : Column
    {
        internal const string ExternalTemplateProxyPropertyName = "ExternalTemplateProxy";
        private IExternalTemplateColumn _externalTemplateProxy;




        internal IExternalTemplateColumn ExternalTemplateProxy
        {
            get { return _externalTemplateProxy; }
            set
            {
                IExternalTemplateColumn temp = _externalTemplateProxy;
                _externalTemplateProxy = value;
                if (_externalTemplateProxy != temp)
                {
                    this.OnPropertyChanged(ExternalObjectPropertyName, CellPropertyAnimationType.IgnoredValue, temp, _externalTemplateProxy);
                }
            }
        }




        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TemplateCellModel();
        }
        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            string result = "template-" + this.UniqueId.ToString();
            if (_externalTemplateProxy != null)
            {
                result = _externalTemplateProxy.ResolveStyleKey(result, path, grid, resolvedValue);
            }
            return result;
        }
        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);
            TemplateCellModel myCellModel = (TemplateCellModel)cellModel;
            myCellModel.Value = resolvedValue;
        }
        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);
        }
        internal void PrepareCreateOrUpdateCall(TemplateCellModel model, object cell)
        {
            this._externalTemplateProxy.RaiseCreateOrUpdate(model, cell);
        }
    }

    /// <summary>
    /// Column that represents text.
    /// </summary>
    internal class TextColumn : Column
    {
        /// <summary>
        /// FormatString Property Name.
        /// </summary>
        public const string FormatStringPropertyName = "FormatString";
        private string _formatString;
        protected override Brush GetDefaultTextColor()
        {
            return this.TextColor = GridStyleRepository.TextCellTextColor;
        }

        /// <summary>
        /// Gets or sets the text format string.
        /// </summary>
        public string FormatString
        {
            get
            {
                return this._formatString;
            }
            set
            {
                var oldValue = this._formatString;
                this._formatString = value;
                if (this._formatString != oldValue)
                {
                    this.OnPropertyChanged(TextColumn.FormatStringPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._formatString);
                }
            }
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TextCellModel();
        }


        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);
            TextCellModel textModel = (TextCellModel)cellModel;

            if (resolvedValue != null)
            {
                textModel.TextValue = this.ExtractString(resolvedValue);
            }
            else
            {
                textModel.TextValue = null;
            }
        }


        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);
            TextCellModel textModel = (TextCellModel)cellModel;

            textModel.FormatString = this.FormatString;
        }

        private string ExtractString(object value)
        {
            if (value is string)
            {
                return (String)value;
            }
            return null;
        }

        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "text";
        }
    }

    /// <summary>
    /// The default content to use for text headers
    /// </summary>
    internal class TextHeader : Header
    {
        /// <summary>
        /// Initializes an instance of <see cref="TextHeader"/>
        /// </summary>
        public TextHeader()
            : base()
        {
            this.ActualHorizontalAlignment = CellContentHorizontalAlignment.Left;
            this.ActualVerticalAlignment = CellContentVerticalAlignment.Center;
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new TextHeaderCellModel();
        }

        internal override protected string GetStyleKey(CellPath path, Grid grid, object resolvedValue)
        {
            return "textHeader";
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnAttaching(cellModel, grid, resolvedValue);
        }


        internal override void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue)
        {
            base.OnDataBind(cellModel, grid, resolvedValue);
            TextHeaderCellModel textModel = (TextHeaderCellModel)cellModel;
            Column parentColumn = grid.GetContainingColumn(cellModel.Path);
            textModel.TextValue = parentColumn.ActualTitle;
            textModel.RenderValue = textModel.TextValue;
        }
    }

    /// <summary>
    /// Base object for effects to be applied in <see cref="GridLayerController"/>
    /// </summary>
    internal abstract partial class GridEffect
    {
        private CubicEase _cubic;
        private CircleEase _circle;
        private ExponentialEase _exponential;

        /// <summary>
        /// Create a new GridEffect
        /// </summary>
        public GridEffect()
        {
            this._subIntentModifier = "";
            this._perItemDelayMilliseconds = -1;
            this._subItemDurationMilliseconds = -1;
            this._desiredSubItemDurationMilliseconds = 300;
            this._numberOfItems = -1;
            this._startTime = -1;

            CubicEase cubic = new CubicEase();
            cubic.EasingMode = EasingMode.EaseInOut;
            this._cubic = cubic;

            CircleEase circle = new CircleEase();
            circle.EasingMode = EasingMode.EaseInOut;
            this._circle = circle;

            ExponentialEase exponential = new ExponentialEase();
            exponential.EasingMode = EasingMode.EaseInOut;
            this._exponential = exponential;

            this._lastRatio = 1;

            this._maxAbsoluteIndex = -1;
            this._cachedMaxCounts = new Dictionary<CellPath, int>();
        }

        public void NotifyFinished()
        {
            if (this.OnFinished != null)
            {
                this.OnFinished(this);
            }
        }

        public void NotifyCanceled(GridEffect canceledBy)
        {
            if (this.OnCanceled != null)
            {
                this.OnCanceled(this, canceledBy);
            }
        }

        private GridEffectMainIntent _intent;
        /// <summary>
        /// Gets or sets the animation's <see cref="GridEffectMainIntent"/>.
        /// </summary>
        public GridEffectMainIntent Intent
        {
            get { return this._intent; }
            set { this._intent = value; }
        }

        /// <summary>
        /// Returns whether an intent matches for purpose of canceling
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>Whether intents match.</returns>
        public bool IntentsMatchForCancel(GridEffect other)
        {
            if (other == null) { return false; }
            if (other._intent != this._intent) { return false; }
            if (_subIntentMustMatchToCancel)
            {
                if (other._subIntent != this._subIntent) { return false; }
                if (other._subIntentModifier != this._subIntentModifier) { return false; }
            }
            return true;
        }


        private GridEffectSubIntent _subIntent;
        /// <summary>
        /// Gets or sets the animation's <see cref="GridEffectSubIntent"/>.
        /// </summary>
        public GridEffectSubIntent SubIntent
        {
            get { return this._subIntent; }
            set { this._subIntent = value; }
        }


        private string _subIntentModifier;
        /// <summary>
        /// Gets or sets the animation's sub intent modifier.
        /// </summary>
        public string SubIntentModifier
        {
            get { return this._subIntentModifier; }
            set { this._subIntentModifier = value; }
        }


        private bool _subIntentMustMatchToCancel;
        /// <summary>
        /// Gets or sets the animation's sub intent must match.
        /// </summary>
        public bool SubIntentMustMatchToCancel
        {
            get { return this._subIntentMustMatchToCancel; }
            set { this._subIntentMustMatchToCancel = value; }
        }


        private bool _markFinished;
        /// <summary>
        /// Gets or sets a whether the animation should be marked Finished afterwards.
        /// </summary>
        public bool MarkFinished
        {
            get { return this._markFinished; }
            set { this._markFinished = value; }
        }

        /// <summary>
        /// This event is invoked when the animation is completed, whether because it has finished its given time, or because it has been canceled.
        /// </summary>
        public event GridEffectAnimationOnFinishedHandler OnFinished;
        /// <summary>
        /// This event is invoked when the animation is canceled due to being cut off before it can finish. However it is not invoked when the animation finishes on its own allotted time.
        /// </summary>
        public event GridEffectAnimationOnCanceledHandler OnCanceled;

        private int _durationMilliseconds;
        /// <summary>
        /// Gets or sets the duration of the animation in milliseconds. 
        /// </summary>
        public int DurationMilliseconds
        {
            get { return this._durationMilliseconds; }
            set
            {
                this._durationMilliseconds = value;
                this._adjustedDuration = value;
            }
        }
        private int _adjustedDuration;

        private GridEffectAnimationDelayForItemHandler _animationDelayForItem;
        /// <summary>
        /// Gets or sets a function to find subitem animation start times based on an item. If not set, uses <see cref="PerItemDelayMilliseconds"/> to form a straight-line animation.
        /// </summary>
        public GridEffectAnimationDelayForItemHandler AnimationDelayForItem
        {
            get { return this._animationDelayForItem; }
            set { this._animationDelayForItem = value; }
        }


        private int _perItemDelayMilliseconds;
        /// <summary>
        /// Gets or sets the amount of time in milliseconds from one item to the next in a series. 
        /// </summary>
        public int PerItemDelayMilliseconds
        {
            get { return this._perItemDelayMilliseconds; }
            set { this._perItemDelayMilliseconds = value; }
        }


        private int _subItemDurationMilliseconds;
        /// <summary>
        /// Gets or sets the duration in milliseconds of the animation per each single member of a series.
        /// </summary>
        public int SubItemDurationMilliseconds
        {
            get { return this._subItemDurationMilliseconds; }
            set { this._subItemDurationMilliseconds = value; }
        }


        private int _desiredSubItemDurationMilliseconds;
        /// <summary>
        /// Gets or sets the duration, in milliseconds, that the animation tries to ensure for every member of a series after its animation starts.
        /// </summary>
        public int DesiredSubItemDurationMilliseconds
        {
            get { return this._desiredSubItemDurationMilliseconds; }
            set { this._desiredSubItemDurationMilliseconds = value; }
        }

        private GridEffectAnimationDurationForItemHandler _animationDurationForItem;
        /// <summary>
        /// Gets or sets a function to find subitem animation durations based on an item. If not set, uses <see cref="SubItemDurationMilliseconds"/> to composite components with straight-line calculations."
        /// </summary>
        public GridEffectAnimationDurationForItemHandler AnimationDurationForItem
        {
            get { return this._animationDurationForItem; }
            set { this._animationDurationForItem = value; }
        }


        private int _holdInitialMilliseconds;
        /// <summary>
        /// Gets or sets a value for how long to wait after <see cref="StartTime"/> before beginning any animation for subitems. 
        /// </summary>
        public int HoldInitialMilliseconds
        {
            get { return this._holdInitialMilliseconds; }
            set { this._holdInitialMilliseconds = value; }
        }

        private CellPath _startItem;
        /// <summary>
        /// Gets or sets the item for use by certain other functions such as <see cref="AnimationDurationForItem"/> and <see cref="AnimationDelayForItem"/>. 
        /// </summary>
        public CellPath StartItem
        {
            get { return this._startItem; }
            set { this._startItem = value; }
        }

        private CellPath _lastItem;
        /// <summary>
        /// Gets or sets the last item in the list for use by certain other functions such as <see cref="AnimationDurationForItem"/> and <see cref="AnimationDelayForItem"/>. 
        /// </summary>
        public CellPath LastItem
        {
            get { return this._lastItem; }
            set { this._lastItem = value; }
        }

        private int _numberOfItems;
        /// <summary>
        /// Gets or sets the total number of the items in the set. This is necessary in cases where the enumberator is unavailable or when the number of items cannot be calculated.
        /// </summary>
        public int NumberOfItems
        {
            get { return this._numberOfItems; }
            set { this._numberOfItems = value; }
        }


        private bool _shouldItemsFinishSimultaneously;
        /// <summary>
        /// Gets or sets a value for whether subitems in a series should finish simultaneously, despite having different start times. Start time of each subitem in a series is adjusted downwards as required to be within the effectDuration.  
        /// </summary>
        public bool ShouldItemsFinishSimultaneously
        {
            get { return this._shouldItemsFinishSimultaneously; }
            set { this._shouldItemsFinishSimultaneously = value; }
        }


        private bool _isItemDelayInverted;
        /// <summary>
        /// Gets or sets a value that inverts the item delaya calculation to delay by the inverse amount for each item in a series. 
        /// </summary>
        public bool IsItemDelayInverted
        {
            get { return this._isItemDelayInverted; }
            set { this._isItemDelayInverted = value; }
        }

        private long _startTime;
        /// <summary>
        /// Gets or sets the number of milliseconds that have elapsed since the current time was initialized.
        /// </summary>
        public long StartTime
        {
            get { return this._startTime; }
            set { this._startTime = value; }
        }

        private object _fromValue;
        /// <summary>
        /// Gets or sets the value plugged in to the first parameter of the <see cref="Tick"/> function. Usually alters the meaning of the tick function to "begin from this value".
        /// </summary>
        public object FromValue
        {
            get { return this._fromValue; }
            set { this._fromValue = value; }
        }

        private object _toValue;
        /// <summary>
        /// Gets or sets the value plugged in to the second parameter of the <see cref="Tick"/> function. Usually alters the meaning of the tick function to "end at this value".
        /// </summary>
        public object ToValue
        {
            get { return this._toValue; }
            set { this._toValue = value; }
        }

        private GridEffectTickHandler _tick;
        /// <summary>
        /// Gets or sets a delegate function to run on every tick of the animation. If not specified, the animation does nothing but is otherwise fully evaluated. This can be used, for instance, to fire events without changing any property values or to change images used without altering their properties. Params are: ratio (0-1), fromValue, toValue, item, model.
        /// </summary>
        public GridEffectTickHandler Tick
        {
            get { return this._tick; }
            set { this._tick = value; }
        }

        private GridEffectEasingFunction _easingFunction;
        /// <summary>
        /// Gets or sets the function to translate the ratio of progress of the changing values (percentage of elapsed animation time relative to total adjusted time) into a new value (eg, 50% time progress becomes 75% animation progress). 
        /// Available functions are Easing in, easing out, and ease in out. There are three categories of easing, each varying by the steepness of the equations produced. Whether the 
        /// value is ease-in or ease-out depends upon whether the result is higher in the first half or the second half of the graph, with high starting points being Easing Out, while 
        /// higher ending points being easing in. When higher in each half it is easing inout.
        /// For colors, will be evaluated in up to four separate channels. Note that when an animated color gets near to the opacity minimum of zero, using ease-in or ease-out functions
        /// may prevent min and max colors from being shown for part of the duration. To avoid this when using ease functions, leave pad color as "true" or make the animation last
        /// over the whole duration of interest.
        /// </summary>
        public GridEffectEasingFunction EasingFunction
        {
            get { return this._easingFunction; }
            set { this._easingFunction = value; }
        }

        private bool _fromCurrentValue;
        /// <summary>
        /// Gets or sets a boolean of whether to use the current value of the property for evaluations instead of <see cref="FromValue"/>."/>
        /// </summary>
        public bool FromCurrentValue
        {
            get { return this._fromCurrentValue; }
            set { this._fromCurrentValue = value; }
        }

        private GridEffectCurrentValueHandler _getInitialValue;
        /// <summary>
        /// Gets or sets a function to use for getting the current calue, notably when performing effects that only remove effects externally from intent matching. Required with FromCurrentValue to get original value.
        /// </summary>
        public GridEffectCurrentValueHandler GetInitialValue
        {
            get { return this._getInitialValue; }
            set { this._getInitialValue = value; }
        }

        private bool _shouldWaitTillAfterHold;
        /// <summary>
        /// Gets or sets a boolean for whether to wait until <see cref="HoldInitialMilliseconds"/> have elapsed before even beginning the effect, instead of simple holding the value before animation begins.
        /// </summary>
        public bool ShouldWaitTillAfterHold
        {
            get { return this._shouldWaitTillAfterHold; }
            set { this._shouldWaitTillAfterHold = value; }
        }

        /// <summary>
        /// Populates various common settings on the class from a <see cref="GridAnimationPhaseSettings"/>.
        /// </summary>
        /// <param name="settings">The filling settings.</param>
        public void PopulateFromSettings(GridAnimationPhaseSettings settings)
        {
            this.DurationMilliseconds = settings.DurationMilliseconds;
            this.HoldInitialMilliseconds = settings.HoldInitialMilliseconds;
            this.PerItemDelayMilliseconds = settings.PerItemDelayMilliseconds;
            this.SubItemDurationMilliseconds = settings.SubItemDurationMilliseconds;
            this.ShouldItemsFinishSimultaneously = settings.ShouldItemsFinishSimultaneously;
            this.EasingFunction = this.GetEasingFunction(settings.EasingFunctionType);
        }

        // Linear needs no easing; the others ease in and out through the eases built above.
        private GridEffectEasingFunction GetEasingFunction(GridEasingFunctionType type)
        {
            switch (type)
            {
                case GridEasingFunctionType.CubicInOut: return this._cubic.Ease;
                case GridEasingFunctionType.ExponentialInOut: return this._exponential.Ease;
                case GridEasingFunctionType.CircleInOut: return this._circle.Ease;
                default: return null;
            }
        }

        /// <summary>
        /// Invokes the effect on a column.
        /// </summary>
        public bool TickForColumn(ColumnInfo column, VisualModel model, GridLayerController controller, long currentTime)
        {
            if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
            {
                return false;
            }
            double ratio = this.GetElapsedTime(currentTime) / this._durationMilliseconds;
            bool isFinished = false;

            if (this._tick == null) { return true; }
            if (ratio >= 1) { ratio = 1; isFinished = true; }
            if (this._easingFunction != null)
            {
                ratio = this._easingFunction(ratio);
            }

            object fromValue = this.ResolveFromValue(this._fromValue, model, column, column.UniqueID);

            this._tick.Invoke(ratio, fromValue, this._toValue, column, model);

            return isFinished;
        }

        /// <summary>
        /// Invokes the effect on an item.
        /// </summary>
        /// <param name="spacer">The spacer.</param>
        /// <param name="model">The model.</param>
        /// <param name="controller">The layer controller.</param>
        /// <param name="currentTime">The current time.</param>
        public bool TickForObject(object spacer, VisualModel model, GridLayerController controller, long currentTime)
        {
            if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
            {
                return false;
            }
            double ratio = this.GetElapsedTime(currentTime) / this._durationMilliseconds;
            bool isFinished = false;

            if (this._tick == null) { return true; }
            if (ratio >= 1) { ratio = 1; isFinished = true; }
            if (this._easingFunction != null)
            {
                ratio = this._easingFunction(ratio);
            }

            object fromValue = this.ResolveFromValue(this._fromValue, model, spacer, spacer);

            this._tick.Invoke(ratio, fromValue, this._toValue, spacer, model);

            return isFinished;
        }

        private double GetElapsedTime(long currentTime)
        {
            int elapsed = (int)(currentTime - this._startTime);

            if (this._holdInitialMilliseconds > 0)
            {
                if (elapsed < this._holdInitialMilliseconds)
                {
                    elapsed = 0;
                }
                else
                {
                    elapsed = elapsed - this._holdInitialMilliseconds;
                }
            }
            return elapsed;
        }

        private bool IsDuringHold(long currentTime)
        {
            int elapsed = (int)(currentTime - this._startTime);

            if (this._holdInitialMilliseconds > 0)
            {
                if (elapsed < this._holdInitialMilliseconds)
                {
                    return true;
                }
            }
            return false;
        }

        private double _lastRatio;
        /// <summary>
        /// Call this before other functions on each tick to resize animation timings as appropriate
        /// </summary>
        public void UpdateTimeExpansion(CellPath cellPath, VisualModel model, GridLayerController controller, long currentTime)
        {
            int absoluteIndex = this.GetAbsoluteIndex(model, cellPath);

            if (this.MaxSeenItem == null)
            {
                return;
            }

            double ratio = (double)this.GetAbsoluteIndex(model, this.MaxSeenItem) / (double)this._numberOfItems;

            if (ratio > 5)
            {
                ratio = 5;
            }

            if (ratio == this._lastRatio)
            {
                return;
            }

            double deltaRatio = ratio / this._lastRatio;
            this._lastRatio = ratio;

            int newDuration = (int)Math.Round((double)this._adjustedDuration * deltaRatio);
            this._adjustedDuration = newDuration;
        }

        /// <summary>
        /// Invokes the effect on a cell.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <param name="model">The model.</param>
        /// <param name="controller">The layer controller.</param>
        /// <param name="currentTime">The current time.</param>
        public bool TickForCell(CellModel cell, VisualModel model, GridLayerController controller, long currentTime)
        {
            bool isFinished = false;

            this.UpdateTimeExpansion(cell.Path, model, controller, currentTime);

            if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
            {
                return false;
            }
            double elapsedTime = this.GetElapsedTime(currentTime);

            double effectiveStart = this.GetStartDelayForItem(model, controller, cell.Path, currentTime);
            double duration = this.GetDurationForItem(model, controller, cell.Path, currentTime);

            double elapsedTimeItem = elapsedTime - (effectiveStart);
            if (elapsedTimeItem < 0)
            {
                elapsedTimeItem = 0;
            }
            double ratio = 1;
            if (duration > 0)
            {
                ratio = elapsedTimeItem / duration;
            }
            if (ratio >= 1) { ratio = 1; isFinished = true; }
            if (this._easingFunction != null)
            {
                ratio = this._easingFunction(ratio);
            }

            if (this._tick == null) { return isFinished; }
            object fromValue = this.ResolveFromValue(this._fromValue, model, cell, cell.Path);

            this._tick.Invoke(ratio, fromValue, this._toValue, cell, model);

            return isFinished;
        }

        private Dictionary<object, object> _fromValues;

        public void UpdateFromValue(object fromValue, VisualModel model, object item)
        {
            if (this._fromValues == null)
            {
                this._fromValues = new Dictionary<object, object>();
            }
            this._fromValues[item] = fromValue;
        }

        private object ResolveFromValue(object fromValue, VisualModel model, object item, object key)
        {
            if (this.FromCurrentValue)
            {
                if (this._fromValues == null)
                {
                    this._fromValues = new Dictionary<object, object>();
                }
                if (this._fromValues.ContainsKey(key))
                {
                    return this._fromValues[key];
                }
                else
                {
                    var result = this.GetInitialValue(item, model);
                    this._fromValues[key] = result;
                    return result;
                }
            }
            return this._fromValue;
        }

        /// <summary>
        /// Invokes the effect on a row section.
        /// </summary>
        /// <param name="sectionInfo">The section.</param>
        /// <param name="model">The model.</param>
        /// <param name="controller">The layer controller.</param>
        /// <param name="currentTime">The current time.</param>
        public bool TickForRowSection(SectionInfo sectionInfo, VisualModel model, GridLayerController controller, long currentTime)
        {
            if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
            {
                return false;
            }
            double elapsedTime = this.GetElapsedTime(currentTime);

            double ratio = 1;
            if (this._durationMilliseconds > 0)
            {
                ratio = elapsedTime / this._durationMilliseconds;
            }
            bool isFinished = false;
            if (this._tick == null) { return true; }
            if (ratio >= 1) { ratio = 1; isFinished = true; }
            if (this._easingFunction != null)
            {
                ratio = this._easingFunction(ratio);
            }

            this._tick.Invoke(ratio, this._fromValue, this._toValue, sectionInfo, model);

            return isFinished;
        }



        /// <summary>
        /// Gets whether the effect should apply to a cell.
        /// </summary>
        /// <param name="path">The cell path.</param>
        /// <param name="model">The model.</param>
        /// <returns>Whether applies.</returns>
        public virtual bool AppliesToCell(CellPath path, VisualModel model)
        {
            return false;
        }


        /// <summary>
        /// Gets whether the effect should apply to a column.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <param name="model">The model.</param>
        /// <returns>Whether applies.</returns>
        public virtual bool AppliesToColumn(ColumnInfo column, VisualModel model)
        {
            return false;
        }


        /// <summary>
        /// Gets whether the effect should apply to a row(likely a row separator)
        /// </summary>
        /// <param name="path">The row.</param>
        /// <param name="model">The model.</param>
        /// <returns>Whether applies.</returns>
        public virtual bool AppliesToRow(RowPath path, VisualModel model)
        {
            return false;
        }

        /// <summary>
        /// Gets whether the effect should apply to a spacer.
        /// </summary>
        /// <param name="spacer">The spacer.</param>
        /// <param name="model">The model.</param>
        /// <returns>Whether applies.</returns>
        public virtual bool AppliesToSpacer(GridColumnSpacer spacer, VisualModel model)
        {
            return false;
        }
        public virtual void OnRowInsertedAt(RowPath path)
        {

        }
        public virtual void OnRowRemovedAt(RowPath path)
        {

        }

        protected CellPath MaxSeenItem
        {
            get
            {
                return this._maxSeenItem;
            }
        }

        public int GetStartDelayForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
        {
            if (item == null) { return 0; }
            int itemIndex = GetAbsoluteIndex(model, item);
            int max = this.GetMaxCountForItem(model, controller, item, currentTime);


            int effectiveDuration = this._durationMilliseconds;

            if (this._shouldItemsFinishSimultaneously)
            {
                effectiveDuration = (int)((double)max / (double)this._numberOfItems * effectiveDuration);
            }

            int effectivePerItemDelay = this._perItemDelayMilliseconds;
            if (effectivePerItemDelay == -1)
            {
                effectivePerItemDelay = (int)((double)effectiveDuration / (double)max);
                // first take into account any offsets of desired subitem durations
                if (effectiveDuration - (int)((double)max * (double)effectivePerItemDelay) < this._desiredSubItemDurationMilliseconds)
                {
                    effectivePerItemDelay = (int)((double)(effectiveDuration - this._desiredSubItemDurationMilliseconds) / (double)max);
                }

                if (effectivePerItemDelay < 0)
                {
                    effectivePerItemDelay = 0;
                }
            }

            int effectiveStartTime = effectivePerItemDelay * itemIndex;

            if (this._animationDelayForItem != null)
            {
                effectiveStartTime = this._animationDelayForItem(this._startItem, this._numberOfItems, item);
            }

            // negative delays are allowed - not only simple delays but negative from previous end to beginning of next by certain inverse curves
            int adjustedDuration = this._adjustedDuration;
            if (effectiveStartTime < adjustedDuration * -1)
            {
                effectiveStartTime = adjustedDuration * -1;
            }

            if (effectiveStartTime > adjustedDuration)
            {
                effectiveStartTime = adjustedDuration - this._desiredSubItemDurationMilliseconds;
            }

            if (this._shouldItemsFinishSimultaneously)
            {
                bool shouldAdd = this.GetElapsedTime(currentTime) > effectiveStartTime;
                if (item != null && shouldAdd && !this._cachedMaxCounts.ContainsKey(item))
                {
                    this._cachedMaxCounts.Add(item, max);
                }
            }

            return effectiveStartTime;
        }

        private int GetMaxCountForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
        {
            if (this.MaxSeenItem == null || !this._shouldItemsFinishSimultaneously)
            {
                return this._numberOfItems;
            }
            if (this._cachedMaxCounts.ContainsKey(item))
            {
                return this._cachedMaxCounts[item];
            }
            return this.GetAbsoluteIndex(model, this.MaxSeenItem);
        }

        private int _maxAbsoluteIndex;
        private CellPath _maxSeenItem;
        private Dictionary<CellPath, int> _cachedMaxCounts;

        private int GetAbsoluteIndex(VisualModel model, CellPath item)
        {
            if (item == null) { return 0; }
            int relativeIndex = this.GetRelativeIndex(model, item);

            if (this._numberOfItems == -1)
            {
                this._numberOfItems = this.GetRelativeIndex(model, this._lastItem);
            }
            int result = relativeIndex;
            if (this._isItemDelayInverted)
            {
                result = this._numberOfItems - 1 - relativeIndex;
            }

            int trueIndex = result;
            if (trueIndex > this._numberOfItems)
            {
                if (trueIndex > this._maxAbsoluteIndex)
                {
                    this._maxAbsoluteIndex = trueIndex;
                    this._maxSeenItem = item;
                }
            }

            return trueIndex;
        }

        /// <summary>
        /// Gets a non-normalized index of an item relative to its position in the range. Often <see cref="GetAbsoluteIndex"/> is used instead.
        /// </summary>
        public virtual int GetRelativeIndex(VisualModel model, CellPath item)
        {
            return 0;
        }

        public int GetDurationForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
        {
            int effectiveDuration = this._adjustedDuration;
            if (this._animationDurationForItem != null)
            {
                if (this._numberOfItems == -1)
                {
                    this._numberOfItems = this.GetRelativeIndex(model, this._lastItem);
                }
                effectiveDuration = this._animationDurationForItem(this._startItem, this._numberOfItems, item);
            }
            else if (this._subItemDurationMilliseconds == -1)
            {
                if (this._shouldItemsFinishSimultaneously)
                {
                    int max = this.GetMaxCountForItem(model, controller, item, currentTime);
                    effectiveDuration = this._durationMilliseconds;
                    effectiveDuration = (int)((double)max / (double)this._numberOfItems * effectiveDuration);
                    effectiveDuration -= this.GetStartDelayForItem(model, controller, item, currentTime);
                }
                else if (this._isItemDelayInverted)
                {
                    effectiveDuration = this._durationMilliseconds - this.GetStartDelayForItem(model, controller, this.GetTrueStart(model), currentTime);
                }
                else
                {
                    effectiveDuration = this._durationMilliseconds - this.GetStartDelayForItem(model, controller, this._lastItem, currentTime);
                }
            }
            else
            {
                effectiveDuration = this._subItemDurationMilliseconds;
            }

            return effectiveDuration;
        }

        protected virtual CellPath GetTrueStart(VisualModel model)
        {
            return this._startItem;
        }
        protected RowPath ModifyRowForInsertion(RowPath toModify, RowPath insertedRow)
        {
            if (insertedRow.Section == toModify.Section)
            {
                if (insertedRow.Row <= toModify.Row)
                {
                    toModify = (RowPath)toModify.Clone();
                    toModify.Row = toModify.Row + 1;
                }
            }
            return toModify;
        }

        protected RowPath ModifyRowForRemoval(RowPath toModify, RowPath removedRow)
        {
            if (removedRow.Section == toModify.Section)
            {
                if (removedRow.Row < toModify.Row)
                {
                    toModify = (RowPath)toModify.Clone();
                    toModify.Row = toModify.Row - 1;
                }
            }
            return toModify;
        }

        public bool DurationHasElapsed(VisualModel model, GridLayerController controller, long currentTime)
        {
            return this.GetElapsedTime(currentTime) >= this._adjustedDuration;
        }
    }
    /// <summary>
    /// An animation that refers to a column.
    /// </summary>
    internal class ColumnEffect : GridEffect
    {
        /// <summary>
        /// Gets or sets the id of the column the effect applies to.
        /// </summary>
        public long ColumnId
        {
            get;
            set;
        }

        public override bool AppliesToColumn(ColumnInfo column, VisualModel model)
        {
            if (this.ColumnId == column.UniqueID)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// An animation that refers to a spacer.
    /// </summary>
    internal class SpacerEffect : GridEffect
    {
        /// <summary>
        /// Gets or sets the id of the spacer the effect applies to.
        /// </summary>
        public long SpacerId
        {
            get;
            set;
        }

        public override bool AppliesToSpacer(GridColumnSpacer spacer, VisualModel model)
        {
            return spacer.UniqueId == this.SpacerId;
        }
    }
}
