/*
 * Base of the samplers that lay scattered surface data onto a grid: it owns that grid and raises
 * PropertyUpdated for each changed setting, so a subclass can pass the setting on to the grid.
 */
using System.ComponentModel;

namespace Infragistics
{
	public abstract class SurfaceGridDataSamplerBase
	{
		protected SurfaceGridDataSamplerBase()
		{
			this.SurfaceGrid = new SurfaceGrid();
		}

		internal SurfaceGrid SurfaceGrid { get; private set; }

		public event PropertyChangedEventHandler PropertyUpdated;

		protected virtual void OnPropertyUpdated(PropertyChangedEventArgs e)
		{
			if (this.PropertyUpdated != null)
			{
				this.PropertyUpdated(this, e);
			}
		}
	}
}
