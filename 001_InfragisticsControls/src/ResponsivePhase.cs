using System.ComponentModel;
using Collections = System.Collections.Generic;

using Infragistics.Controls.Grid;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Input;

namespace Infragistics.Controls
{
	/// <summary>
	/// Represents a set of column responsive setters and shows to be applied when a given responsive state is entered and exited.
	/// </summary>
	public class ResponsivePhase : DependencyObject
	{
		
		private Infragistics.Controls.Grid.Implementation.ResponsivePhase _ResponsivePhaseImplementation = null;
		

		internal Infragistics.Controls.Grid.Implementation.ResponsivePhase Implementation { 
			get {
				return _ResponsivePhaseImplementation;

			} 
		}
		#region Infrastructure

		#region Methods
		private void OnCreateResponsivePhase()
		{
			this.SetValue(ColumnPropertySettersCollectionProperty, new ColumnPropertySettersCollection(this.Implementation.ColumnPropertySetters));
			this.SetValue(ColumnExchangersCollectionProperty, new ColumnExchangersCollection(this.Implementation.ColumnExchangers));
		}

		#endregion //Methods

		#endregion //Infrastructure



		/// <summary>
		/// Initializes an instance of the <see cref="ResponsivePhase"/> class.
		/// </summary>
		public ResponsivePhase()
			: this(new Infragistics.Controls.Grid.Implementation.ResponsivePhase())
		{
		}

		/// <summary>
		/// Initializes an instance of the <see cref="ResponsivePhase"/> class.
		/// </summary>
		/// <param name="ResponsivePhaseImpl">The implementation instance this managed instance will wrap.</param>
		internal ResponsivePhase(Infragistics.Controls.Grid.Implementation.ResponsivePhase ResponsivePhaseImpl)
		{
			#region Infrastructure
			this._ResponsivePhaseImplementation = ResponsivePhaseImpl;
			if ( this._ResponsivePhaseImplementation is System.ComponentModel.INotifyPropertyChanged )
			{
				
				
				(this._ResponsivePhaseImplementation as System.ComponentModel.INotifyPropertyChanged).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_ResponsivePhaseImplementation_PropertyChanged);
			}
			#region Phase 2
			OnCreateResponsivePhase();
			#endregion Phase 2
			#endregion //Infrastructure	
		}

		#region Infrastructure

		internal string ResponsivePhaseCurrentlyWritingPropertyName { get; set; }

		#endregion //Infrastructure
		#region Name

		/// <summary>
		/// Gets/Sets the name of the ResponsivePhase.
		/// </summary>
		/// <seealso cref="NameProperty"/>
		public string Name
		{
			get
			{
				return (string)this.GetValue(NameProperty);
			}
			set
			{
				this.SetValue(NameProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="Name"/> dependency property.
		/// </summary>
		/// <seealso cref="Name"/>

		public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name"
		, typeof(string)
		, typeof(ResponsivePhase)
		, new PropertyMetadata(null
		, (sender, e) => 
		{
			string newValue = (string)e.NewValue;

			((ResponsivePhase)sender).ResponsivePhaseCurrentlyWritingPropertyName = "Name";
			((ResponsivePhase)sender)._ResponsivePhaseImplementation.Name = newValue;
			((ResponsivePhase)sender).ResponsivePhaseCurrentlyWritingPropertyName = null;
		}));


		#endregion //Name		
		#region DelayMilliseconds

		/// <summary>
		/// Gets/Sets the amount of time, in milliseconds, to delay the application of the phase once conditions or requests are met. The default is 0.
		/// </summary>
		/// <seealso cref="DelayMillisecondsProperty"/>
		public int DelayMilliseconds
		{
			get
			{
				return (int)this.GetValue(DelayMillisecondsProperty);
			}
			set
			{
				this.SetValue(DelayMillisecondsProperty, value);
			}
		}

		/// <summary>
		/// Identifies the <see cref="DelayMilliseconds"/> dependency property.
		/// </summary>
		/// <seealso cref="DelayMilliseconds"/>

		public static readonly DependencyProperty DelayMillisecondsProperty = DependencyProperty.Register("DelayMilliseconds"
		, typeof(int)
		, typeof(ResponsivePhase)
		, new PropertyMetadata(0
		, (sender, e) => 
		{
			int newValue = (int)e.NewValue;

			((ResponsivePhase)sender).ResponsivePhaseCurrentlyWritingPropertyName = "DelayMilliseconds";
			((ResponsivePhase)sender)._ResponsivePhaseImplementation.DelayMilliseconds = newValue;
			((ResponsivePhase)sender).ResponsivePhaseCurrentlyWritingPropertyName = null;
		}));


		#endregion //DelayMilliseconds
		#region Private methods
		private void _ResponsivePhaseImplementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			string __PropertyName = args.PropertyName;

			string currentlyWritingPropertyName = this.ResponsivePhaseCurrentlyWritingPropertyName;
			if ( __PropertyName == currentlyWritingPropertyName ) 
				return;

			switch ( __PropertyName )
			{
				

				case "Name":
				{
					this.Name = _ResponsivePhaseImplementation.Name;
					break;
				}
				case "DelayMilliseconds":
				{
					this.DelayMilliseconds = _ResponsivePhaseImplementation.DelayMilliseconds;
					break;
				}
			}
		}
		#endregion //Private methods



		#region ColumnPropertySetters

		/// <summary>
		/// Identifies the <see cref="ColumnPropertySetters"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColumnPropertySettersCollectionProperty = DependencyProperty.Register("ColumnPropertySetters", typeof(ColumnPropertySettersCollection), typeof(ResponsivePhase), new PropertyMetadata(null));

		/// <summary>
		/// Gets the collection of column property setters.
		/// </summary>
		public ColumnPropertySettersCollection ColumnPropertySetters
		{
			get
			{
				return (ColumnPropertySettersCollection)this.GetValue(ColumnPropertySettersCollectionProperty);
			}
		}
		#endregion //ColumnPropertySetters
		#region ColumnExchangers
		

		/// <summary>
		/// Identifies the <see cref="ColumnExchangers"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColumnExchangersCollectionProperty = DependencyProperty.Register("ColumnExchangers", typeof(ColumnExchangersCollection), typeof(ResponsivePhase), new PropertyMetadata(null));

		/// <summary>
		/// Gets the collection of column exchangers.
		/// </summary>
		public ColumnExchangersCollection ColumnExchangers
		{
			get
			{
				return (ColumnExchangersCollection)this.GetValue(ColumnExchangersCollectionProperty);
			}
		}
		#endregion //ColumnExchangers
	}
}
