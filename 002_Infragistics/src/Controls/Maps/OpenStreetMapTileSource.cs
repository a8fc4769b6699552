/*
 * Builds tile addresses for a public street-map tile server and needs no settings. The constructor
 * fixes a very large square image of 256-pixel tiles with no overlap. GetTileLayers fills a fixed
 * template's zoom, column and row placeholders from each tile request, adding one address for each
 * tile level above eight.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Uri = System.Uri;


namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Class to define OpenStreetMap Tile layers for MultitScale base map.
    /// </summary>
    public sealed class OpenStreetMapTileSource : MapTileSource
	{
        /// <summary>
        /// Template of the tile Uri.
        /// </summary>
        private const string TilePathMapnik = "http://tile.openstreetmap.org/{Z}/{X}/{Y}.png";
        #region public constructor
		/// <summary>
		/// Initializes a new instance of <see cref="OpenStreetMapTileSource"/> class.
		/// </summary>
		public OpenStreetMapTileSource()
			: base(1024 * 1024 * 128, 1024 * 1024 * 128, 256, 256,0)
		{
		}
        #endregion // public constructor


		#region Base Class Overrides

		/// <summary>
		/// Gets an array of URI values that are the location of imagery used when rendering tile images.
		/// </summary>
		/// <param name="tileLevel">The level of the tiled image in the larger seamless image.</param>
        /// <param name="tilePositionX">The X position of a specific image in the larger seamless image by level index.</param>
		/// <param name="tilePositionY">The Y position of a specific image in the larger seamless image by level index.</param>
        /// <param name="tileImageLayerSources">The TileImageLayer array that holds the URI values of the imagery to use for the tile.</param>
		protected override void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources)
		{
            // Tile level 12 becomes zoom 4; levels 8 and below add nothing.
            int newTileLevel = (tileLevel - 8);
            if (newTileLevel > 0)
            {
                string uri = TilePathMapnik;
                // Placeholders are replaced by name, so their order in the template does not
                // matter. Here the column comes before the row: zoom 4, X 5, Y 3 ends in
                // "4/5/3.png".
                uri = uri.Replace("{Z}", newTileLevel.ToString());
                uri = uri.Replace("{X}", tilePositionX.ToString());
                uri = uri.Replace("{Y}", tilePositionY.ToString());
                tileImageLayerSources.Add(new Uri(uri));
            }
		}
        #endregion
	}
}
