/*
 * Samples surface data onto a rectangular grid whose size is capped by two per-axis point limits,
 * both 100 by default. Setting a limit raises a property update, and the override copies the new
 * value onto the surface grid, so the grid follows these properties.
 */
using System.ComponentModel;

namespace Infragistics
{
	public class RectangularSurfaceGridDataSampler : SurfaceGridDataSamplerBase
	{
		private const string MaximumPointsXPropertyName = "MaximumPointsX";
		private const string MaximumPointsYPropertyName = "MaximumPointsY";

		int _MaximumPointsX = 100;
		int _MaximumPointsY = 100;

		public RectangularSurfaceGridDataSampler()
		{
			// The field defaults never pass through the setters, so the constructor pushes them to
			// the grid directly.
			this.SurfaceGrid.MaximumPointsX = this.MaximumPointsX;
			this.SurfaceGrid.MaximumPointsY = this.MaximumPointsY;
		}

		public int MaximumPointsX
		{
			get { return _MaximumPointsX; }
			set
			{
				if (value != MaximumPointsX)
				{
					var oldvalue = MaximumPointsX;
					_MaximumPointsX = value;
					this.OnPropertyUpdated(new Infragistics.Controls.PropertyChangedEventArgs<int>(MaximumPointsXPropertyName, oldvalue, MaximumPointsX));
				}
			}
		}

		public int MaximumPointsY
		{
			get { return _MaximumPointsY; }
			set
			{
				if (value != MaximumPointsY)
				{
					var oldvalue = MaximumPointsY;
					_MaximumPointsY = value;
					this.OnPropertyUpdated(new Infragistics.Controls.PropertyChangedEventArgs<int>(MaximumPointsYPropertyName, oldvalue, MaximumPointsY));
				}
			}
		}

		protected override void OnPropertyUpdated(PropertyChangedEventArgs e)
		{
			// The base handler runs first. Only the two limit names are then copied to the grid.
			base.OnPropertyUpdated(e);
			switch (e.PropertyName)
			{
				case MaximumPointsXPropertyName:
					this.SurfaceGrid.MaximumPointsX = this.MaximumPointsX;
					break;
				case MaximumPointsYPropertyName:
					this.SurfaceGrid.MaximumPointsY = this.MaximumPointsY;
					break;
			}
		}
	}
}
