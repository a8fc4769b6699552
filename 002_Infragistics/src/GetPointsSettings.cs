/*
 * Options for flattening path figures and segments into lists of points.
 */
namespace Infragistics
{
	[System.Runtime.CompilerServices.DontObfuscateAttribute]
	public class GetPointsSettings
	{
		/// <summary>
		/// When true, a figure's list begins with its first segment's points instead of its start
		/// point.
		/// </summary>
		public bool IgnoreFigureStartPoint { get; set; }
	}
}
