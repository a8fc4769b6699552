using System;
using Infragistics;
using Infragistics.Controls;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace Infragistics.Controls
{
    /// <summary>	
    /// Gets or sets optional information about an element of infragistics control.	
    /// </summary>	
    /// <remarks>	
    /// Use the <b>CellInfo</b> properties and methods to work with CellInfo.	
    /// </remarks>	
    /// <seealso cref="TemplateCellInfo"/>
    /// <seealso cref="TemplateHeaderCellInfo"/>
    /// <seealso cref="NumericCellInfo"/>
    /// <seealso cref="DateTimeCellInfo"/>
    /// <seealso cref="ImageCellInfo"/>
    /// <seealso cref="RowSeparatorCellInfo"/>
    /// <seealso cref="TextCellInfo"/>
    /// <seealso cref="TextHeaderCellInfo"/>
    public class CellInfo
    {

		private Grid.Implementation.CellModel _model;
        private Grid.Implementation.Grid _owningGrid;

		internal Grid.Implementation.CellModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

        internal Grid.Implementation.Grid OwningGrid
        {
            get { return _owningGrid; }
        }

		/// <summary>
		/// Initializes a new instance of CellInfo.
		/// </summary>
        /// <param name="cellModel">The cell model.</param>
        /// <param name="owningGrid">The grid that owns the cell.</param>
        internal CellInfo(Grid.Implementation.CellModel cellModel, Grid.Implementation.Grid owningGrid)
        {
            _owningGrid = owningGrid;
            _model = cellModel;
        }

        /// <summary>
        /// Sets the named value.
        /// </summary>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="value">The value.</param>
        public void SetNamedValue(string valueName, object value)
		{
            _model.SetNamedValue(valueName, value);

            if ( _model.IsDirty(valueName) )
                OnPropertyChanged();
		}

		/// <summary>
		/// Determines whether [has named value] [the specified value name].
		/// </summary>
		/// <param name="valueName">Name of the value.</param>
		/// <returns>
		/// <c>true</c> if the corresponding named value is present; otherwise, <c>false</c>.
		/// </returns>
		public bool HasNamedValue(string valueName)
		{
            return _model.HasNamedValue(valueName);
		}

		/// <summary>
		/// Removes the named value from the named named values collection.
		/// </summary>
		public void RemoveNamedValue(string valueName)
		{
            _model.RemoveNamedValue(valueName);
		}

		/// <summary>
		/// Gets the named value.
		/// </summary>
		/// <param name="valueName">Name of the value.</param>
		/// <returns>Named value identified by the provided name from collection of associated named values.</returns>
        public object GetNamedValue(string valueName)
		{
            return _model.GetNamedValue( valueName );
		}

        protected void OnPropertyChanged()
        {
            _owningGrid.Refresh();
        }

		/// <summary>
		/// Returns Column that a Cell belongs to
		/// </summary>
		public Column Column 
		{ 
			get 
			{ 
				return (Column)_owningGrid.GetContainingColumn( _model.Path ).ExternalObject; 
			} 
		}
    	public int Height
		{
			get
			{
				return
					_model.Height;
			}
		}

		public int Width
		{
			get
			{
				return
					_model.Width;
			}
		}

		public string StyleKey
		{
			get
			{
				return
					_model.StyleKey;
			}			
		}

		public int DataRow
		{
			get
			{
				return
					_model.DataRow;
			}
		}

        public Grid.ICellActionManager ActionManager
        {
            get
            {
                return
                    _model.ActionManager;
            }            
        }

        public bool IsPositionDirty
        {
            get
            {
                return
                    _model.IsPositionDirty;
            }
        }

        public bool IsSizeDirty
        {
            get
            {
                return
                    _model.IsSizeDirty;
            }
        }

        public bool IsContentDirty
        {
            get
            {
                return
                    _model.IsContentDirty;
            }
        }

        public bool IsLayerDirty
        {
            get
            {
                return
                    _model.IsLayerDirty;
            }
        }

        public bool IsDataDirty        
        {
            get
            {
                return
                    _model.IsDataDirty;
            }
        }

		public bool IsDirty(string propertyName)
		{
            return
                _model.IsDirty(propertyName);
		}

        public double ContentOpacity
        {
            get { return _model.ContentOpacity; }
            set
            {
                _model.ContentOpacity = value;
                if (_model.IsDirty("ContentOpacity"))
                    OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get { return _model.IsSelected; }
            set
            {                
                _model.IsSelected = value;
                if (_model.IsDirty("IsSelected"))
                    OnPropertyChanged();
            }
        }

     
        public double SelectedStatus
        {
            get { return _model.SelectedStatus; }
            set
            {
                
                _model.SelectedStatus = value;
                if (_model.IsDirty("SelectedStatus"))
                    OnPropertyChanged();
            }
        }

        public CellContentHorizontalAlignment HorizontalAlignment
        {
            get { return _model.HorizontalAlignment; }
            set
            {                
                _model.HorizontalAlignment = value;    
                if (_model.IsDirty("HorizontalAlignment"))
                    OnPropertyChanged();
            }
        }

        public CellContentVerticalAlignment VerticalAlignment
        {
            get { return _model.VerticalAlignment; }
            set
            {
                
                _model.VerticalAlignment = value;
                if (_model.IsDirty("VerticalAlignment"))
                    OnPropertyChanged();
            }
        }

        public Windows.UI.Xaml.Media.Brush Background
        {
            get { return _model.Background; }
            set
            {
                
                _model.Background = value;
                if (_model.IsDirty("Background"))
                    OnPropertyChanged();
            }
        }

        public Windows.UI.Xaml.Media.Brush SelectedBackground
        {
            get { return _model.SelectedBackground; }
            set
            {
                
                _model.SelectedBackground = value;
                if (_model.IsDirty("SelectedBackground"))
                    OnPropertyChanged();
            }
        }
            
        public string RenderValue
        {
            get { return _model.RenderValue; }
            set
            {
                
                _model.RenderValue = value;
                if (_model.IsDirty("RenderValue"))
                    OnPropertyChanged();
            }
        }
        
        public object OriginalValue
        {
            get { return _model.OriginalValue; }
            set
            {
                
                _model.OriginalValue = value;
                if (_model.IsDirty("OriginalValue"))
                    OnPropertyChanged();
            }
        }
            

      
        public int PaddingLeft
        {
            get { return _model.PaddingLeft; }
            set
            {
                _model.PaddingLeft = value;
                if (_model.IsDirty("PaddingLeft"))
                    OnPropertyChanged();
            }
        }
            

        public int PaddingTop
        {
            get { return _model.PaddingTop; }
            set
            {
                
                _model.PaddingTop = value;
                if (_model.IsDirty("PaddingTop"))
                    OnPropertyChanged();
            }
        }
            

        public int PaddingRight
        {
            get { return _model.PaddingRight; }
            set
            {
                
                _model.PaddingRight = value;
                if (_model.IsDirty("PaddingRight"))
                    OnPropertyChanged();
            }
        }
            

        public int PaddingBottom
        {
            get { return _model.PaddingBottom; }
            set
            {
                
                _model.PaddingBottom = value;
                if (_model.IsDirty("PaddingBottom"))
                    OnPropertyChanged();
            }
        }

        public Windows.UI.Xaml.Media.Brush TextColor
        {
            get { return _model.TextColor; }
            set
            {
                
                _model.TextColor = value;
                if (_model.IsDirty("TextColor"))
                    OnPropertyChanged();
            }
        }

		private Infragistics.FontInfo GetFontInfo()
		{
			return
				_model.FontInfo == null ? new Infragistics.FontInfo() : _model.FontInfo.CopyFontInfo();
		}

        public System.Nullable<Windows.UI.Text.FontWeight> FontWeight
        {
            get 
			{ 
				return
					_model.FontInfo == null 
						? null 
						: _model.FontInfo.FontWeight; 
			}
            set
            {                
                Infragistics.FontInfo f = GetFontInfo();
                f.FontWeight = value;               
                _model.FontInfo = f;
                if (_model.IsDirty("FontInfo"))
                    OnPropertyChanged();
            }
        }

        public System.Nullable<Windows.UI.Text.FontStyle> FontStyle
        {
            get 
			{ 
				return
					_model.FontInfo == null 
						? null 
						: _model.FontInfo.FontStyle; 
			}
            set
            {               
                Infragistics.FontInfo f = GetFontInfo();
                f.FontStyle = value;               
                _model.FontInfo = f;
                if (_model.IsDirty("FontInfo"))
                    OnPropertyChanged();
            }
        }

        public Windows.UI.Xaml.Media.FontFamily FontFamily
        {
            get 
			{ 
				return
					_model.FontInfo == null 
						? null 
						: _model.FontInfo.FontFamily; 
			}
            set
            {                
                Infragistics.FontInfo f = GetFontInfo();
                f.FontFamily = value;               
                _model.FontInfo = f;
                if (_model.IsDirty("FontInfo"))
                    OnPropertyChanged();
            }
        }

        public System.Nullable<double> FontSize
        {
            get 
			{
				return
					_model.FontInfo == null 
						? null 
						: _model.FontInfo.FontSize; 
			}
            set
            {                
                Infragistics.FontInfo f = GetFontInfo();
                f.FontSize = value;               
                _model.FontInfo = f;
                if (_model.IsDirty("FontInfo"))
                    OnPropertyChanged();
            }
        }

		public double VirtualizationPercentage
		{
			get { return _model.VirtualizationPercentage; }
			set
			{
				_model.VirtualizationPercentage = value;
				if (_model.IsDirty("VirtualizationPercentage"))
					OnPropertyChanged();
			}
		}

		public bool IsPlaceholdContentNeeded
		{
			get { return _model.IsPlaceholdContentNeeded; }
		}
    }

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>DateTimeCellInfo</b> properties and methods to work with DateTimeCellInfo.	
	/// </remarks>	
	public class DateTimeCellInfo : CellInfo
	{

		Grid.Implementation.DateTimeCellModel _dateTimeModel;

		internal DateTimeCellInfo(Grid.Implementation.DateTimeCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_dateTimeModel = model;
		}

		internal Grid.Implementation.DateTimeCellModel DateTimeModel
		{
			get { return _dateTimeModel; }            
		}		
		     
	
		public System.DateTime DateTimeValue
		{
			get { return _dateTimeModel.DateTimeValue; }
			set
			{
				
				_dateTimeModel.DateTimeValue = value;
				if (_dateTimeModel.IsDirty("DateTimeValue"))
					OnPropertyChanged();
			}
		}
			
		
		public DateTimeFormats DateTimeFormat
		{
			get { return (DateTimeFormats)_dateTimeModel.DateTimeFormat; }
			set
			{
                _dateTimeModel.DateTimeFormat = (Grid.Implementation.DateTimeFormats)value;
				if (_dateTimeModel.IsDirty("DateTimeFormat"))
					OnPropertyChanged();
			}
		}			
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>ImageCellInfo</b> properties and methods to work with ImageCellInfo.	
	/// </remarks>	
	public class ImageCellInfo : CellInfo
	{

		Grid.Implementation.ImageCellModel _imageModel;

		internal ImageCellInfo(Grid.Implementation.ImageCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_imageModel = model;
		}

		internal Grid.Implementation.ImageCellModel ImageModel
		{
			get { return _imageModel; }            
		}

		/// <summary>
		/// Gets or sets the image from the local path.
		/// </summary>
		public string ImagePath
		{
			get { return _imageModel.ImagePath; }
			set
			{
                
                _imageModel.ImagePath = value;
                if (_imageModel.IsDirty("ImagePath"))
					OnPropertyChanged();
			}
		}			
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>NumericCellInfo</b> properties and methods to work with NumericCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class NumericCellInfo : CellInfo
	{

		Grid.Implementation.NumericCellModel _numericModel;

		internal NumericCellInfo(Grid.Implementation.NumericCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_numericModel = model;
		}

		internal Grid.Implementation.NumericCellModel NumericModel
		{
			get { return _numericModel; }            
		}		
		     
		/// <summary>
		/// Gets or sets the numeric value of the cell.
		/// </summary>
		public double NumericValue
		{
			get { return _numericModel.NumericValue; }
			set
			{
				
				_numericModel.NumericValue = value;
				if (_numericModel.IsDirty("NumericValue"))
					OnPropertyChanged();
			}
		}			
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>RowSeparatorCellInfo</b> properties and methods to work with RowSeparatorCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class RowSeparatorCellInfo : CellInfo
	{

		Grid.Implementation.RowSeparatorModel _rowSeparatorModel;

		internal RowSeparatorCellInfo(Grid.Implementation.RowSeparatorModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_rowSeparatorModel = model;
		}

		internal Grid.Implementation.RowSeparatorModel RowSeparatorModel
		{
			get { return _rowSeparatorModel; }            
		}
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>TemplateCellInfo</b> properties and methods to work with TemplateCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class TemplateCellInfo : CellInfo
	{

		Grid.Implementation.TemplateCellModel _templateModel;

		internal TemplateCellInfo(Grid.Implementation.TemplateCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_templateModel = model;
		}

		internal Grid.Implementation.TemplateCellModel TemplateModel
		{
			get { return _templateModel; }            
		}		
		      
		/// <summary>
		/// Gets or sets the value of the cell.
		/// </summary>
		public object Value
		{
			get { return _templateModel.Value; }
			set
			{
				
				_templateModel.Value = value;
				if (_templateModel.IsDirty("Value"))
					OnPropertyChanged();
			}
		}			
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>TextCellInfo</b> properties and methods to work with TextCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class TextCellInfo : CellInfo
	{

		Grid.Implementation.TextCellModel _textModel;

		internal TextCellInfo(Grid.Implementation.TextCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_textModel = model;
		}

		internal Grid.Implementation.TextCellModel TextModel
		{
			get { return _textModel; }            
		}		
		      
		/// <summary>
		/// Gets or sets the value of the cell.
		/// </summary>
		public string TextValue
		{
			get { return _textModel.TextValue; }
			set
			{
				
				_textModel.TextValue = value;
				if (_textModel.IsDirty("TextValue"))
					OnPropertyChanged();
			}
		}			
		
		public string FormatString
		{
			get { return _textModel.FormatString; }
			set
			{
				
				_textModel.FormatString = value;
				if (_textModel.IsDirty("FormatString"))
					OnPropertyChanged();
			}
		}			
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>TextHeaderCellInfo</b> properties and methods to work with TextHeaderCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class TextHeaderCellInfo : TextCellInfo
	{

		Grid.Implementation.TextHeaderCellModel _TextHeaderHeaderModel;

		internal TextHeaderCellInfo(Grid.Implementation.TextHeaderCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_TextHeaderHeaderModel = model;
		}

		internal Grid.Implementation.TextHeaderCellModel TextHeaderModel
		{
			get { return _TextHeaderHeaderModel; }            
		}
		
	}

	/// <summary>	
	/// Gets or sets optional information about an element of infragistics control.	
	/// </summary>	
	/// <remarks>	
	/// Use the <b>TemplateHeaderCellInfo</b> properties and methods to work with TemplateHeaderCellInfo.	
	/// </remarks>	
	/// <seealso cref="TemplateCellInfo"/>
	/// <seealso cref="TemplateHeaderCellInfo"/>
	/// <seealso cref="NumericCellInfo"/>
	/// <seealso cref="DateTimeCellInfo"/>
	/// <seealso cref="ImageCellInfo"/>
	/// <seealso cref="RowSeparatorCellInfo"/>
	/// <seealso cref="TextCellInfo"/>
	/// <seealso cref="TextHeaderCellInfo"/>
	public class TemplateHeaderCellInfo : CellInfo
	{

		Grid.Implementation.TemplateHeaderCellModel _templateModel;

		internal TemplateHeaderCellInfo(Grid.Implementation.TemplateHeaderCellModel model, Grid.Implementation.Grid grid)
			: base(model, grid)
		{
			_templateModel = model;
		}

		internal Grid.Implementation.TemplateHeaderCellModel TemplateModel
		{
			get { return _templateModel; }            
		}		
		      
		/// <summary>
		/// Gets or sets the value of the cell.
		/// </summary>
		public object Value
		{
			get { return _templateModel.Value; }
			set
			{
				
				_templateModel.Value = value;
				if (_templateModel.IsDirty("Value"))
					OnPropertyChanged();
			}
		}			
		
	}
}
