/*
 * Base of the tile sources of a multi-scale map image: it holds the size of the whole image and of
 * its tiles, asks the subclass for the image addresses of one tile at a level, and tells listeners
 * when tiles must be fetched again.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;

namespace Infragistics.Controls.Maps
{
	public abstract class XamMultiScaleTileSource : DependencyObject
	{
		protected XamMultiScaleTileSource(int imageWidth, int imageHeight, int tileWidth, int tileHeight, int tileOverlap)
		{
			this.ImageWidth = imageWidth;
			this.ImageHeight = imageHeight;
			this.TileWidth = tileWidth;
			this.TileHeight = tileHeight;
			this.TileOverlap = tileOverlap;
		}

		public long ImageWidth { get; set; }

		public long ImageHeight { get; set; }

		public int TileWidth { get; private set; }

		public int TileHeight { get; private set; }

		public int TileOverlap { get; private set; }

		/// <summary>
		/// Raised when the images of a tile, or with all arguments zero of every tile, are out of date.
		/// </summary>
		public event EventHandler<TileLayerInvalidatedEventArgs> TileLayerInvalidated;

		/// <summary>
		/// Adds the image addresses of the tile at the given level and position to the list.
		/// </summary>
		protected abstract void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources);

		/// <summary>
		/// Returns the image addresses of the tile at the given level and position.
		/// </summary>
		public IList<object> GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY)
		{
			var sources = new List<object>();
			this.GetTileLayers(tileLevel, tilePositionX, tilePositionY, sources);
			return sources;
		}

		protected void InvalidateTileLayer(int level, int tilePositionX, int tilePositionY, int tileLayer)
		{
			if (this.TileLayerInvalidated != null)
			{
				this.TileLayerInvalidated(this, new TileLayerInvalidatedEventArgs(level, tilePositionX, tilePositionY, tileLayer));
			}
		}
	}

	public class TileLayerInvalidatedEventArgs : EventArgs
	{
		public TileLayerInvalidatedEventArgs(int level, int tilePositionX, int tilePositionY, int tileLayer)
		{
			this.Level = level;
			this.TilePositionX = tilePositionX;
			this.TilePositionY = tilePositionY;
			this.TileLayer = tileLayer;
		}

		public int Level { get; private set; }

		public int TilePositionX { get; private set; }

		public int TilePositionY { get; private set; }

		public int TileLayer { get; private set; }
	}
}
