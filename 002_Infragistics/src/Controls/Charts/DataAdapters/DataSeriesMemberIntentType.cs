namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// The role a member path plays in a <see cref="DataSeries"/>.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public enum DataSeriesMemberIntentType
	{
		/// <summary>
		/// The values of a category series.
		/// </summary>
		PrimarySeriesValue,
		/// <summary>
		/// The labels of a category axis.
		/// </summary>
		AxisLabelValue,
		/// <summary>
		/// The dates of a date-time axis.
		/// </summary>
		AxisDateValue,
		/// <summary>
		/// The X values of a scatter series.
		/// </summary>
		XAxisSeriesValue,
		/// <summary>
		/// The Y values of a scatter series.
		/// </summary>
		YAxisSeriesValue
	}
}
