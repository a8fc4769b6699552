using System.Runtime.CompilerServices;

namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Class to define Tile Source information.
    /// </summary>
    /// <seealso cref="OpenStreetMapTileSource"/>
    /// <seealso cref="ArcGISOnlineTileSource"/>
    [DontObfuscate]
    public abstract class MapTileSource : XamMultiScaleTileSource
	{
		#region public constructor

		/// <summary>
		/// Initializes a new instance of <see cref="MapTileSource"/> class.
		/// </summary>
		/// <param name="imageWidth">The imagewidth value to be set.</param>
		/// <param name="imageHeight">The imageheight value to set.</param>
		/// <param name="tileWidth">The tilewidth value to set.</param>
		/// <param name="tileHeight">The tileheight value to set.</param>
		/// <param name="tileOverlap">The tileoverlap value to set.</param>
		protected MapTileSource(int imageWidth, int imageHeight, int tileWidth, int tileHeight, int tileOverlap)
			: base(imageWidth, imageHeight, tileWidth, tileHeight, tileOverlap)
		{
			
		}

		#endregion // public constructor
	}
}
