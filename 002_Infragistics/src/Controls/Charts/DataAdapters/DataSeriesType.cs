namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// The kinds of series a rule can suggest for a <see cref="DataSeries"/>.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public enum DataSeriesType
	{
		/// <summary>
		/// A category line series.
		/// </summary>
		Line,
		/// <summary>
		/// A category column series.
		/// </summary>
		Column,
		/// <summary>
		/// A scatter series of X/Y points.
		/// </summary>
		Scatter,
		/// <summary>
		/// A scatter series whose points are joined by lines.
		/// </summary>
		ScatterLine
	}
}
