/*
 * Builds the image addresses for a tiled map service from a server root, an optional access token,
 * a detail level and each requested tile level and position, and adds them to the list passed in
 * by the base tile source. All four properties share one change callback. A new server root, token
 * or public flag calls InvalidateTileLayer, and a new detail level resizes the whole image.
 * GetTileLayers reads the properties on every call, so they can be set in any order. It adds
 * nothing until the server root is an absolute address and the detail level is at least 1.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Uri = System.Uri;


namespace Infragistics.Controls.Maps
{
    /// <summary>
    /// Class to define ArcGIS Online Tile layers for MultitScale-Base map, see http://www.arcgis.com
    /// </summary>
    public class ArcGISOnlineTileSource : MapTileSource
    {
		#region public constructor

		/// <summary>
		/// Initializes a new instance of <see cref="ArcGISOnlineTileSource"/>class.
		/// </summary>
		public ArcGISOnlineTileSource()
			: base(1024 * 1024 * 2, 1024 * 1024 * 2, 256, 256, 0)
		{
			
		}

		#endregion // public constructor


		#region dependency properties

		/// <summary>
		/// Identifies the <see cref="MapServerUri"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MapServerUriProperty =
			DependencyProperty.Register("MapServerUri", typeof(string), typeof(ArcGISOnlineTileSource),
			new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="IsMapPublic"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsMapPublicProperty =
			DependencyProperty.Register("IsMapPublic", typeof(bool), typeof(ArcGISOnlineTileSource),
			new PropertyMetadata(true, OnPropertyChanged));


		/// <summary>
		/// Identifies the <see cref="LevelOfDetail"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LevelOfDetailProperty =
			DependencyProperty.Register("LevelOfDetail", typeof(int), typeof(ArcGISOnlineTileSource),
			new PropertyMetadata(-1, OnPropertyChanged));


		/// <summary>
		/// Identifies the <see cref="UserToken"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UserTokenProperty =
			DependencyProperty.Register("UserToken", typeof(string), typeof(ArcGISOnlineTileSource),
			new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Gets or sets the URI to request the tiles images from ArcGIS server.
		/// </summary>
		/// <p class="body">
		/// This dependency Property can be set in XAML to the URl of the tiled services provided by ArcGIS. An example map service URI looks like http://server.arcgisonline.com/ArcGIS/rest/services/ESRI_StreetMap_World_2D/MapServer. If the user defines an invalid value, then the ItemsSource would be left blank and no map Image would be rendered.
		/// </p>
		/// This property can also be specified from code or XAML with binding expression.
		public string MapServerUri
		{
			get
			{
				// The default is null, which GetTileLayers treats as "no map" and adds no address.
				return (string)this.GetValue(MapServerUriProperty);
			}
			set
			{
				this.SetValue(MapServerUriProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value which determines whether the map is public.
		/// </summary>
		/// <p class="body">
		/// This property can be set in XAML to specify whether the map is public or not. If this property value is false then
		/// <see cref="UserToken"/> should be specified.
		/// </p>
		/// This property can also be specified from code or XAML with binding expression.
		public bool IsMapPublic
		{
			get
			{
				// The default is true, so no token is needed unless this is set to false.
				return (bool)this.GetValue(IsMapPublicProperty);
			}
			set
			{
				this.SetValue(IsMapPublicProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the value which determines the level of map detail for this instance of <see cref="ArcGISOnlineTileSource"/>.
		/// </summary>
		/// <p class="body">
		/// You can use this property in XAML to specify the level of map detail in ArcGIS map. Internally the image size is set to 
		/// 2 raised to the power of (value - 1), multiplied by 256, so in order for this property to have an effect, the value specified should be bigger than 0.
		/// </p>
		/// p class="note"><b>Note: </b> This property value needs to be explicitly specified for each instance of <see cref="ArcGISOnlineTileSource"/>. 
		///		You cannot set this property value to all elements in XAML similar to Windows Phone Map control. 
		/// </p>
		/// This property can also be specified from code or XAML with binding expression.
		public int LevelOfDetail
		{
			get
			{
				// The default of -1 keeps GetTileLayers from adding any address until a value of 1
				// or more is set.
				return (int)this.GetValue(LevelOfDetailProperty);
			}
			set
			{
				this.SetValue(LevelOfDetailProperty, value);
			}
		}


		/// <summary>
		/// Gets or sets a user token for this instance of <see cref="ArcGISOnlineTileSource"/>.
		/// </summary>
		/// <p class="body">
		/// Specify this property in XAML to enable URL security for ArcGIS map queries.
		/// If this property have a value, then <see cref="IsMapPublic"/> should be false.
		/// </p>
		/// This property can also be specified from code or XAML with binding expression.
		public string UserToken
		{
			get
			{
				return (string)this.GetValue(UserTokenProperty);
			}
			set
			{
				this.SetValue(UserTokenProperty, value);
			}
		}

		
		#endregion

		#region Base Class Overrides

		/// <summary>
		/// Gets an array of URI values that are the location of imagery used when rendering tile images.
		/// </summary>
		/// <param name="tileLevel">The level of the tiled image in the larger seamless image.</param>
		/// <param name="tilePositionX">The X position of a specific image in the larger seamless image by level index.</param>
		/// <param name="tilePositionY">The Y position of a specific image in the larger seamless image by level index.</param>
		/// <param name="tileImageLayerSources">The URI value of the imagery to use for the tile.</param>
		protected override void GetTileLayers(int tileLevel, int tilePositionX, int tilePositionY, IList<object> tileImageLayerSources)
		{
			//Sample Uri for public map
			//http://services.arcgisonline.com/ArcGIS/rest/services/ESRI_StreetMap_World_2D/MapServer/tile/8/0/0

			string tileUri = this.MapServerUri + "/tile/{0}/{1}/{2}";
			// Stays empty for public maps; the format then has no fourth placeholder, so
			// string.Format ignores this extra argument.
			string token = "";

			// No address is added when the server root is null, empty or not an absolute address,
			// or when the detail level is below 1, so the tile stays blank instead of failing.
			if (string.IsNullOrEmpty(this.MapServerUri) || this.LevelOfDetail < 1 || (Uri.IsWellFormedUriString(this.MapServerUri, System.UriKind.Absolute) == false))
			{
				return;
			}
			// A private map without a token adds nothing, rather than sending requests that lack
			// it.
			if (IsMapPublic == false)
			{
				if (string.IsNullOrEmpty(this.UserToken) == false)
				{
					// The token fills the fourth placeholder as a query string; trimming drops any
					// spaces around the token as it was entered.
					tileUri = tileUri + "?token={3}";
					token = this.UserToken.Trim();
				}
				else
				{
					return;
				}
			}

			

			// Moves the control's tile level down by eight, so level 12 becomes 4 and levels 8 and
			// below yield no address.
			int newTileLevel = (tileLevel - 8);

			//Draw the map only when tileLevel is greater than 0.
			if (newTileLevel > 0)
			{
				// The service path takes the level, then the row (Y), then the column (X). For
				// example, tile level 12 with X 5 and Y 3 gives "tile/4/3/5" after the root, plus
				// the token query when the map is private.
				string uri = string.Format(tileUri, new object[] { newTileLevel, tilePositionY, tilePositionX, token });

				tileImageLayerSources.Add(new Uri(uri));
			}

		}


		//To set the Image Width based on the Level Of Detail
		private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// The cast holds because every registration names this class as owner; the callback
			// branches on e.Property to tell the four properties apart.
			var innerThis = (ArcGISOnlineTileSource)d;

			if (e.Property == MapServerUriProperty)
			{
				innerThis.MapServerUri = e.NewValue as string;
				// A new server root changes every tile address, so the tile layer is invalidated
				// with all-zero arguments.
				innerThis.InvalidateTileLayer(0, 0, 0, 0);
			}

			if (e.Property == UserTokenProperty)
			{
				innerThis.UserToken = e.NewValue as string;
				// A new token changes the query string of every private address, so it invalidates
				// the same way as a new server root.
				innerThis.InvalidateTileLayer(0, 0, 0, 0);
			}
			if (e.Property == LevelOfDetailProperty)
			{
				// The side length is 256 times 2 to the power (level − 1). Level 1 gives 256 and
				// level 3 gives 1024. Width and height use the same formula, so the image stays
				// square.
				innerThis.ImageWidth = (long)(Math.Pow(2, (innerThis.LevelOfDetail - 1)) * 256);
				innerThis.ImageHeight = (long)(Math.Pow(2, (innerThis.LevelOfDetail - 1)) * 256);

			}
			if (e.Property == IsMapPublicProperty)
			{
				// Flipping the public flag adds or removes the token query, or stops addresses
				// altogether, so the layer is invalidated.
				innerThis.InvalidateTileLayer(0, 0, 0, 0);
			}
		}
		#endregion


	}


}
