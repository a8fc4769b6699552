/*
 * Supplies default brushes for row separators, cell text, selected and normal row backgrounds, and
 * header background and text. Each brush is created on first read and cached in a static field, so
 * every grid shares one instance. Changing a returned brush's colour would therefore show up in
 * every grid that uses it.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

using Windows.UI;

namespace Infragistics.Controls.Grid.Implementation
{
	public class GridStyleRepository
	{
		#region Fields

		private static Brush _rowSeparatorBackgroundColor;
		private static Brush _textCellTextColor;

        private static FontInfo _textCellFontInfo;
        private static FontInfo _headerTextCellFontInfo;

        private static Brush _defaultSelectedBackgroundColor;
		
		private static Brush _defaultBackgroundColor;

        private static Brush _headerBackgroundColor;
        private static Brush _headerTextColor;

		#endregion

		#region Properties

		internal static Brush RowSeparatorBackgroundColor
		{
			get 
			{
				if (_rowSeparatorBackgroundColor == null)
				{
					// Opaque light grey, 230 in each channel, drawn between rows.
					_rowSeparatorBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 230, 230, 230));
				}

				return _rowSeparatorBackgroundColor;
			}
		}

		internal static Brush TextCellTextColor
		{
			get 
			{
				if (_textCellTextColor == null)
				{
					// Black at alpha 222 of 255, about 87% opacity, for cell text.
					_textCellTextColor = new SolidColorBrush(Color.FromArgb(222, 0, 0, 0));
				}

				return _textCellTextColor;
			}
		}

        internal static FontInfo TextCellFontInfo
		{
			get 
			{
				if (_textCellFontInfo == null)
				{
                   _textCellFontInfo = null;
				}

				return _textCellFontInfo;
			}
		}

        internal static FontInfo HeaderTextCellFontInfo
		{
			get 
			{
                if (_headerTextCellFontInfo == null)
				{
                   _headerTextCellFontInfo = null;
				}

                return _headerTextCellFontInfo;
			}
		}

		internal static Brush DefaultSelectedBackground
		{
			get 
			{
				if (_defaultSelectedBackgroundColor == null)
				{
					// Opaque grey at 238 per channel, slightly darker than the white default
					// background, so selected rows stand out.
					_defaultSelectedBackgroundColor = new SolidColorBrush(Color.FromArgb(255, 238, 238, 238));
				}

				return _defaultSelectedBackgroundColor;
			}
		}

        internal static Brush DefaultBackgroundColor
		{
			get 
			{
				if (_defaultBackgroundColor == null)
				{
					// Opaque white; the header background below uses the same colour but is a
					// separate brush instance.
					_defaultBackgroundColor = new SolidColorBrush(Colors.White);
				}

				return _defaultBackgroundColor;
			}
		}

        internal static Brush HeaderBackgroundColor
        {
            get
            {
                if (_headerBackgroundColor == null)
                {
					_headerBackgroundColor = new SolidColorBrush(Colors.White);
				}

                return _headerBackgroundColor;
            }
        }

        internal static Brush HeaderTextColor
        {
            get
            {
                if (_headerTextColor == null)
                {
					// Black at alpha 138 of 255, about 54% opacity, so header text is lighter than
					// cell text.
					_headerTextColor = new SolidColorBrush(Color.FromArgb(138, 0, 0, 0));
				}

                return _headerTextColor;
            }
        }

		#endregion
	}
}
