namespace Infragistics.Controls.Charts.DataAdapters
{
	/// <summary>
	/// A rule the data series adapter runs to suggest series for the current data source.
	/// </summary>
	[System.Runtime.CompilerServices.DontObfuscate]
	[System.Runtime.CompilerServices.DontHide]
	public interface IDataSeriesAdapterRule
	{
		/// <summary>
		/// Gets the priority given to the series this rule suggests; among duplicates the highest wins.
		/// </summary>
		int Priority { get; }

		/// <summary>
		/// Adds the rule's suggestions to the run context.
		/// </summary>
		void Evaluate(DataSeriesAdapterRunContext context);
	}
}
