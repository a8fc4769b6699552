using System.ComponentModel;
using Collections = System.Collections.Generic;

using Infragistics.Controls.Grid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Input;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a column used to display an image
	/// </summary>
	/// <see cref="Column">Column</see>
	/// <see cref="Field">Field</see>
	public class ImageColumn : Column
	{
		
		#region Implementation Property and related infrastructure
		private Infragistics.Controls.Grid.Implementation.ImageColumn _ImageColumnImplementation = null;
		

		internal Infragistics.Controls.Grid.Implementation.ImageColumn Implementation { 
			get {
				return _ImageColumnImplementation;

			} 
		}
		#endregion //Implementation Property and related infrastructure


		/// <summary>
		/// Initializes an instance of the <see cref="ImageColumn"/> class.
		/// </summary>
		public ImageColumn()
			: this(new Infragistics.Controls.Grid.Implementation.ImageColumn())
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="ImageColumn"/> class.
		/// </summary>
		/// <param name="ImageColumnImpl">The implementation instance this managed instance will wrap.</param>
		internal ImageColumn(Infragistics.Controls.Grid.Implementation.ImageColumn ImageColumnImpl)
			: base(ImageColumnImpl)
		{
			#region Infrastructure
			this._ImageColumnImplementation = ImageColumnImpl;
			if ( this._ImageColumnImplementation != null )
			{
				
				
				((System.ComponentModel.INotifyPropertyChanged)this._ImageColumnImplementation).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_ImageColumnImplementation_PropertyChanged);
			}
			#endregion //Infrastructure	
		}

		#region Infrastructure

		internal string ImageColumnCurrentlyWritingPropertyName { get; set; }
		#endregion //Infrastructure
		#region ImageStretchOption

		/// <summary>
		/// Gets/Sets the value of the ImageStretchOption property
		/// </summary>
		/// <seealso cref="ImageStretchOptionProperty"/>
		/// <seealso cref="ImageStretchOptions"/>
		public ImageStretchOptions ImageStretchOption
		{
			get
			{
				return (ImageStretchOptions)this.GetValue(ImageStretchOptionProperty);
			}
			set
			{
				this.SetValue(ImageStretchOptionProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="ImageStretchOption"/> dependency property.
		/// </summary>
		/// <seealso cref="ImageStretchOption"/>
		/// <seealso cref="ImageStretchOptions"/>

		public static readonly DependencyProperty ImageStretchOptionProperty = DependencyProperty.Register("ImageStretchOption"
		, typeof(ImageStretchOptions)
		, typeof(ImageColumn)
		, new PropertyMetadata(ImageStretchOptions.Uniform
		, (sender, e) => 
		{
			ImageStretchOptions newValue = (ImageStretchOptions)e.NewValue;

			((ImageColumn)sender).ImageColumnCurrentlyWritingPropertyName = "ImageStretchOption";
			((ImageColumn)sender)._ImageColumnImplementation.ImageStretchOption = (Infragistics.Controls.Grid.Implementation.ImageStretchOptions)newValue;
			((ImageColumn)sender).ImageColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //ImageStretchOption
		#region Private methods
		private void _ImageColumnImplementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			string __PropertyName = args.PropertyName;

			string currentlyWritingPropertyName = this.ImageColumnCurrentlyWritingPropertyName;
			if ( __PropertyName == currentlyWritingPropertyName ) 
				return;

			switch ( __PropertyName )
			{
				

				case "ImageStretchOption":
				{
					this.ImageStretchOption = (ImageStretchOptions)_ImageColumnImplementation.ImageStretchOption;
					break;
				}
			}
		}
		#endregion //Private methods
	}
}
