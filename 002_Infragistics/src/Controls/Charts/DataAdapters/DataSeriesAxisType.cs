namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// The kinds of axis a <see cref="DataSeries"/> can suggest.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public enum DataSeriesAxisType
	{
		/// <summary>
		/// An axis of category labels.
		/// </summary>
		Category,
		/// <summary>
		/// A linear numeric axis.
		/// </summary>
		Linear
	}
}
