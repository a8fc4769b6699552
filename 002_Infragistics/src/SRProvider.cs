/*
 * Exposes localized interface strings as read-only instance properties that XAML can bind to. Each
 * getter passes a fixed key string to SR.GetString and returns the result unchanged, so nothing is
 * cached here and every read calls it again. These are plain properties rather than dependency
 * properties, and the class raises no change notifications, so a binding gets no signal to read
 * them again. The getters cover overview pane commands, a pie chart grouping label, financial and
 * bubble series labels and two data provider messages.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Infragistics
{
    public class SRProvider : DependencyObject
    {
		public SRProvider()
		{
			ToString();
		}

		#region Properties
   
        #region XamOverviewPlusDetailPane
        /// <summary>
        /// The key is a separate string literal from the property name, so renaming the property
        /// leaves the key unchanged; bindings use the property name, while SR.GetString receives
        /// the key.
        /// </summary>
        public string OPD_DefaultInteraction
        {
            get { return SR.GetString("OPD_DefaultInteraction"); }
        }
     
        public string OPD_ScaleToFit
        {
            get { return SR.GetString("OPD_ScaleToFit"); }
        }
     
        public string OPD_ZoomTo100
        {
            get { return SR.GetString("OPD_ZoomTo100"); }
        }
     
        /// <summary>
        /// This uses its own key rather than reusing OPD_ScaleToFit, so its text can differ from
        /// the plain scale-to-fit command.
        /// </summary>
        public string OPD_ScaleToFit_SeriesViewer
        {
            get { return SR.GetString("OPD_ScaleToFit_SeriesViewer"); }
        }
        #endregion //XamOverviewPlusDetailPane
  
        #region XamDataChart
			#region PieChart
			public string PieChart_Others
			{
				get { return SR.GetString("PieChart_Others");}
			}
			#endregion //PieChart
     
			#region OhlcFinancialSeries
			/// <summary>
			/// The five financial labels follow the same pattern, one key per property.
			/// </summary>
			public string FinancialSeries_Open
			{
				get { return SR.GetString("FinancialSeries_Open");}
			}
     
			public string FinancialSeries_Close
			{
				get { return SR.GetString("FinancialSeries_Close");}
			}
     
			public string FinancialSeries_Low
			{
				get { return SR.GetString("FinancialSeries_Low");}
			}
     
			public string FinancialSeries_High
			{
				get { return SR.GetString("FinancialSeries_High");}
			}
     
			public string FinancialSeries_Volume
			{
				get { return SR.GetString("FinancialSeries_Volume");}
			}
			#endregion //OhlcFinancialSeries
     
			#region BubbleSeries
			public string BubbleSeries_Radius
			{
				get { return SR.GetString("BubbleSeries_Radius");}
			}
			#endregion //BubbleSeries
    
			#region DataChartFastItems
			public string DataProviderNotInitialized
			{
				get { return SR.GetString("DataProviderNotInitialized");}
			}
     
			public string RangeModificationsNotSupported
			{
				get { return SR.GetString("RangeModificationsNotSupported");}
			}
			#endregion //DataChartFastItems
        #endregion //XamDataChart  
		
		#endregion //Properties

    }
}
