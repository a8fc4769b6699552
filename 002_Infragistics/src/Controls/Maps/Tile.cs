/*
 * Holds one map tile's level, its grid position, its images and its fade start time.
 */
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using Image = Windows.UI.Xaml.Controls.Image;
using System;

namespace Infragistics.Controls.Maps
{
	internal class Tile
	{
		public int X, Y, Z;

		public Rect Rect
		{
			get
			{
				// For example, Z 2, X 1, Y 3 gives the rectangle (0.25, 0.75, 0.25, 0.25) within a
				// unit square.
				var tileSizeX = Math.Pow(2, -Z);
				var tileSizeY = Math.Pow(2, -Z);

				return new Rect(X * tileSizeX, Y * tileSizeY, tileSizeX, tileSizeY);
			}
		}

		public Image Image;
		public Image GhostImage;

		public DateTime FadeStart;
	}
}
