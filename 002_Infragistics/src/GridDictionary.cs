/*
 * Maps grid row and column locations to grid points, and can look up a location built from a row
 * and column pair.
 */
using System.Collections.Generic;

namespace Infragistics
{
	internal class GridDictionary : Dictionary<GridLocation, GridPoint>
	{
		public bool Contains(GridLocation location)
		{
			return this.ContainsKey(location);
		}

		public bool Contains(int row, int col)
		{
			var loc = new GridLocation();
			loc.Row = row;
			loc.Col = col;
			return Contains(loc);
		}
	}
}
