/*
 * Exposes the number-formatting settings of a grid column as dependency properties and keeps them
 * in step with a wrapped implementation column in both directions. Each property's registered
 * callback copies a new value into the implementation while
 * NumericColumnCurrentlyWritingPropertyName names that property. The implementation's
 * PropertyChanged handler copies values the other way, but it skips the name being written so a
 * change does not echo back. Callbacks run only on real changes, so the registered defaults are
 * not pushed to the implementation until a value is set.
 */
using System.ComponentModel;
using Collections = System.Collections.Generic;

using Infragistics.Controls.Grid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Input;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a column used to display a numeric value.
	/// </summary>
	/// <see cref="Column">Column</see>
	/// <see cref="Field">Field</see>
	public class NumericColumn : Column
	{
		
		#region Implementation Property and related infrastructure
		/// <summary>
		/// Typed reference to the wrapped column. The same object is passed to the base
		/// constructor, so both levels work on one implementation.
		/// </summary>
		private Infragistics.Controls.Grid.Implementation.NumericColumn _NumericColumnImplementation = null;
		

		internal Infragistics.Controls.Grid.Implementation.NumericColumn Implementation { 
			get {
				// Returns the field as assigned in the constructor, which is null if the wrapper
				// was built around a null implementation.
				return _NumericColumnImplementation;

			} 
		}
		#endregion //Implementation Property and related infrastructure


		/// <summary>
		/// Initializes an instance of the <see cref="NumericColumn"/> class.
		/// </summary>
		public NumericColumn()
			: this(new Infragistics.Controls.Grid.Implementation.NumericColumn())
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="NumericColumn"/> class.
		/// </summary>
		/// <param name="NumericColumnImpl">The implementation instance this managed instance will wrap.</param>
		internal NumericColumn(Infragistics.Controls.Grid.Implementation.NumericColumn NumericColumnImpl)
			: base(NumericColumnImpl)
		{
			#region Infrastructure
			this._NumericColumnImplementation = NumericColumnImpl;
			// With a null implementation no notifications are received. Every property callback
			// below writes through this field, so values can only be set on a wrapper built with a
			// real implementation.
			if ( this._NumericColumnImplementation != null )
			{
				
				
				((System.ComponentModel.INotifyPropertyChanged)this._NumericColumnImplementation).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_NumericColumnImplementation_PropertyChanged);
			}
			#endregion //Infrastructure	
		}

		#region Infrastructure

		/// <summary>
		/// Name of the property currently being copied into the implementation, or null when no
		/// copy is in progress. It is set and cleared around each write in the callbacks and
		/// compared in the PropertyChanged handler.
		/// </summary>
		internal string NumericColumnCurrentlyWritingPropertyName { get; set; }
		#endregion //Infrastructure
		#region NegativePrefix

		/// <summary>
		/// Gets/Sets the value of the NegativePrefix property.
		/// </summary>
		/// <seealso cref="NegativePrefixProperty"/> 
		public string NegativePrefix
		{
			get
			{
				// Reads only the dependency-property value, not the implementation; the two agree
				// because changes on either side are copied across.
				return (string)this.GetValue(NegativePrefixProperty);
			}
			set
			{
				// SetValue does not touch the implementation directly. It triggers the registered
				// callback below, and assigning the value the property already holds triggers
				// nothing.
				this.SetValue(NegativePrefixProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="NegativePrefix"/> dependency property.
		/// </summary>
		/// <seealso cref="NegativePrefix"/> 

		public static readonly DependencyProperty NegativePrefixProperty = DependencyProperty.Register("NegativePrefix"
		, typeof(string)
		, typeof(NumericColumn)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			// Runs on every change of NegativePrefix, including changes that come back from the
			// implementation through the handler. The name is set before the write and cleared
			// after, so if the implementation raises PropertyChanged for NegativePrefix during the
			// assignment, the handler sees the match and returns. Example: setting "(" sets the
			// name, writes "(", the echoed notification is ignored, and the name returns to null.
			string newValue = (string)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "NegativePrefix";
			((NumericColumn)sender)._NumericColumnImplementation.NegativePrefix = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //NegativePrefix		
		#region PositivePrefix

		/// <summary>
		/// Gets/Sets the value of the PositivePrefix property.
		/// </summary>
		/// <seealso cref="PositivePrefixProperty"/> 
		public string PositivePrefix
		{
			get
			{
				return (string)this.GetValue(PositivePrefixProperty);
			}
			set
			{
				this.SetValue(PositivePrefixProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="PositivePrefix"/> dependency property.
		/// </summary>
		/// <seealso cref="PositivePrefix"/> 

		public static readonly DependencyProperty PositivePrefixProperty = DependencyProperty.Register("PositivePrefix"
		, typeof(string)
		, typeof(NumericColumn)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			// Same write-with-marker pattern as NegativePrefix. A null value is passed through
			// unchanged, matching the registered null default.
			string newValue = (string)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "PositivePrefix";
			((NumericColumn)sender)._NumericColumnImplementation.PositivePrefix = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //PositivePrefix		
		#region NegativeSuffix

		/// <summary>
		/// Gets/Sets the value of the NegativeSuffix property.
		/// </summary>
		/// <seealso cref="NegativeSuffixProperty"/> 
		public string NegativeSuffix
		{
			get
			{
				return (string)this.GetValue(NegativeSuffixProperty);
			}
			set
			{
				this.SetValue(NegativeSuffixProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="NegativeSuffix"/> dependency property.
		/// </summary>
		/// <seealso cref="NegativeSuffix"/> 

		public static readonly DependencyProperty NegativeSuffixProperty = DependencyProperty.Register("NegativeSuffix"
		, typeof(string)
		, typeof(NumericColumn)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			// Copies the value into the implementation's NegativeSuffix, again bracketed by the
			// marker name.
			string newValue = (string)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "NegativeSuffix";
			((NumericColumn)sender)._NumericColumnImplementation.NegativeSuffix = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //NegativeSuffix		
		#region PositiveSuffix

		/// <summary>
		/// Gets/Sets the value of the PositiveSuffix property.
		/// </summary>
		/// <seealso cref="PositiveSuffixProperty"/> 
		public string PositiveSuffix
		{
			get
			{
				return (string)this.GetValue(PositiveSuffixProperty);
			}
			set
			{
				this.SetValue(PositiveSuffixProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="PositiveSuffix"/> dependency property.
		/// </summary>
		/// <seealso cref="PositiveSuffix"/> 

		public static readonly DependencyProperty PositiveSuffixProperty = DependencyProperty.Register("PositiveSuffix"
		, typeof(string)
		, typeof(NumericColumn)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			string newValue = (string)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "PositiveSuffix";
			((NumericColumn)sender)._NumericColumnImplementation.PositiveSuffix = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //PositiveSuffix		
		#region MaxFractionDigits

		/// <summary>
		/// Gets/Sets the value of the MaxFractionDigits property.
		/// </summary>
		/// <seealso cref="MaxFractionDigitsProperty"/> 
		public int MaxFractionDigits
		{
			get
			{
				// The stored value is always a boxed int, because both the registered default and
				// the setter supply int, so this unboxing holds.
				return (int)this.GetValue(MaxFractionDigitsProperty);
			}
			set
			{
				this.SetValue(MaxFractionDigitsProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MaxFractionDigits"/> dependency property.
		/// </summary>
		/// <seealso cref="MaxFractionDigits"/> 

		public static readonly DependencyProperty MaxFractionDigitsProperty = DependencyProperty.Register("MaxFractionDigits"
		, typeof(int)
		, typeof(NumericColumn)
		, new PropertyMetadata(10
		, (sender, e) => 
		{
			// The registered default is 10, boxed as int, and the (int) unboxing in the getter
			// needs the default's type to be exactly int. Because the callback runs only on
			// change, the implementation keeps its own initial value until MaxFractionDigits is
			// first set to something other than 10.
			int newValue = (int)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "MaxFractionDigits";
			((NumericColumn)sender)._NumericColumnImplementation.MaxFractionDigits = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //MaxFractionDigits		
		#region MinFractionDigits

		/// <summary>
		/// Gets/Sets the value of the MinFractionDigits property.
		/// </summary>
		/// <seealso cref="MinFractionDigitsProperty"/> 
		public int MinFractionDigits
		{
			get
			{
				return (int)this.GetValue(MinFractionDigitsProperty);
			}
			set
			{
				this.SetValue(MinFractionDigitsProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MinFractionDigits"/> dependency property.
		/// </summary>
		/// <seealso cref="MinFractionDigits"/> 

		public static readonly DependencyProperty MinFractionDigitsProperty = DependencyProperty.Register("MinFractionDigits"
		, typeof(int)
		, typeof(NumericColumn)
		, new PropertyMetadata(0
		, (sender, e) => 
		{
			// Default 0. Nothing here relates this value to MaxFractionDigits, and any int is
			// forwarded as given.
			int newValue = (int)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "MinFractionDigits";
			((NumericColumn)sender)._NumericColumnImplementation.MinFractionDigits = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //MinFractionDigits		
		#region MinIntegerDigits

		/// <summary>
		/// Gets/Sets the value of the MinIntegerDigits property.
		/// </summary>
		/// <seealso cref="MinIntegerDigitsProperty"/> 
		public int MinIntegerDigits
		{
			get
			{
				return (int)this.GetValue(MinIntegerDigitsProperty);
			}
			set
			{
				this.SetValue(MinIntegerDigitsProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MinIntegerDigits"/> dependency property.
		/// </summary>
		/// <seealso cref="MinIntegerDigits"/> 

		public static readonly DependencyProperty MinIntegerDigitsProperty = DependencyProperty.Register("MinIntegerDigits"
		, typeof(int)
		, typeof(NumericColumn)
		, new PropertyMetadata(-1
		, (sender, e) => 
		{
			// Default -1, a value passed on to the implementation unchanged; its meaning is
			// decided there.
			int newValue = (int)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "MinIntegerDigits";
			((NumericColumn)sender)._NumericColumnImplementation.MinIntegerDigits = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //MinIntegerDigits		
		#region MaxIntegerDigits

		/// <summary>
		/// Gets/Sets the value of the MaxIntegerDigits property.
		/// </summary>
		/// <seealso cref="MaxIntegerDigitsProperty"/> 
		public int MaxIntegerDigits
		{
			get
			{
				return (int)this.GetValue(MaxIntegerDigitsProperty);
			}
			set
			{
				this.SetValue(MaxIntegerDigitsProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="MaxIntegerDigits"/> dependency property.
		/// </summary>
		/// <seealso cref="MaxIntegerDigits"/> 

		public static readonly DependencyProperty MaxIntegerDigitsProperty = DependencyProperty.Register("MaxIntegerDigits"
		, typeof(int)
		, typeof(NumericColumn)
		, new PropertyMetadata(-1
		, (sender, e) => 
		{
			// Same -1 default as MinIntegerDigits. Setting it to -1 explicitly while it already
			// holds -1 runs no callback.
			int newValue = (int)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "MaxIntegerDigits";
			((NumericColumn)sender)._NumericColumnImplementation.MaxIntegerDigits = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //MaxIntegerDigits		
		#region ShowGroupingSeparator

		/// <summary>
		/// Gets/Sets the value of the ShowGroupingSeparator property.
		/// </summary>
		/// <seealso cref="ShowGroupingSeparatorProperty"/> 
		public bool ShowGroupingSeparator
		{
			get
			{
				return (bool)this.GetValue(ShowGroupingSeparatorProperty);
			}
			set
			{
				this.SetValue(ShowGroupingSeparatorProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="ShowGroupingSeparator"/> dependency property.
		/// </summary>
		/// <seealso cref="ShowGroupingSeparator"/> 

		public static readonly DependencyProperty ShowGroupingSeparatorProperty = DependencyProperty.Register("ShowGroupingSeparator"
		, typeof(bool)
		, typeof(NumericColumn)
		, new PropertyMetadata(false
		, (sender, e) => 
		{
			bool newValue = (bool)e.NewValue;

			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = "ShowGroupingSeparator";
			((NumericColumn)sender)._NumericColumnImplementation.ShowGroupingSeparator = newValue;
			((NumericColumn)sender).NumericColumnCurrentlyWritingPropertyName = null;
		}));


		#endregion //ShowGroupingSeparator
		#region Private methods
		/// <summary>
		/// Receives change notifications from the implementation and copies the changed value into
		/// the matching dependency property. Example: the implementation changes MaxFractionDigits
		/// to 4 while no write is in progress. The marker is null, so the switch sets
		/// this.MaxFractionDigits = 4, whose callback writes 4 back with the marker set, and any
		/// second notification is dropped.
		/// </summary>
		private void _NumericColumnImplementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			string __PropertyName = args.PropertyName;

			string currentlyWritingPropertyName = this.NumericColumnCurrentlyWritingPropertyName;
			// Also returns when both names are null. A notification with a null property name that
			// arrives while no write is in progress is therefore ignored rather than refreshing
			// every property.
			if ( __PropertyName == currentlyWritingPropertyName ) 
				return;

			// Names not listed here, such as an empty string, fall through without effect.
			switch ( __PropertyName )
			{
				

				case "NegativePrefix":
				{
					// Assigning through the property setter routes the value through SetValue and
					// therefore through the callback above, which writes it back to the
					// implementation under the marker.
					this.NegativePrefix = _NumericColumnImplementation.NegativePrefix;
					break;
				}
				case "PositivePrefix":
				{
					this.PositivePrefix = _NumericColumnImplementation.PositivePrefix;
					break;
				}
				case "NegativeSuffix":
				{
					this.NegativeSuffix = _NumericColumnImplementation.NegativeSuffix;
					break;
				}
				case "PositiveSuffix":
				{
					this.PositiveSuffix = _NumericColumnImplementation.PositiveSuffix;
					break;
				}
				case "MaxFractionDigits":
				{
					this.MaxFractionDigits = _NumericColumnImplementation.MaxFractionDigits;
					break;
				}
				case "MinFractionDigits":
				{
					this.MinFractionDigits = _NumericColumnImplementation.MinFractionDigits;
					break;
				}
				case "MinIntegerDigits":
				{
					this.MinIntegerDigits = _NumericColumnImplementation.MinIntegerDigits;
					break;
				}
				case "MaxIntegerDigits":
				{
					this.MaxIntegerDigits = _NumericColumnImplementation.MaxIntegerDigits;
					break;
				}
				case "ShowGroupingSeparator":
				{
					this.ShowGroupingSeparator = _NumericColumnImplementation.ShowGroupingSeparator;
					break;
				}
			}
		}
		#endregion //Private methods
	}
}
