namespace Infragistics.Controls.Grid
{
	/// <summary>
	/// Indicates the region that the grid rests in (ie. main regions, vs left fixed, or right fixed)
	/// </summary>
	public enum FixedRegion
	{
		/// <summary>
		/// The main, usually scrollable, area that contains unfixed rows and columns.
		/// </summary>
		Main = 0,

		/// <summary>
		/// For the column or row is fixed to the left
		/// </summary>
		Left = -1,

		/// <summary>
		/// For the column or row is fixed to the right
		/// </summary>
		Right = 1,
	}
}
