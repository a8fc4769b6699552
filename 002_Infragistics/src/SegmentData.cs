/*
 * Base for all segment data. Subclasses supply the type tag, viewport scaling and point
 * flattening, and Serialize wraps the subclass's fields in a block headed by that tag.
 */
using System.Collections.Generic;
using System.Text;
using Windows.UI.Xaml.Media;

namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public abstract class SegmentData : IVisualData
	{
		public abstract string Type
		{
			get;
		}
		public abstract void ScaleByViewport(RectData viewport);
		public abstract void GetPointsOverride(List<PointData> current, GetPointsSettings settings);

		public string Serialize()
		{
			var str = new StringBuilder();
			str.AppendLine("{");
			str.AppendLine("type: \"" + this.Type + "\", ");
			str.AppendLine(this.SerializeOverride());
			str.AppendLine("}");
			return str.ToString();
		}

		/// <summary>
		/// Returns empty by default, so a subclass that does not override it serializes only its
		/// type line.
		/// </summary>
		protected virtual string SerializeOverride()
		{
			return "";
		}

	}
}
