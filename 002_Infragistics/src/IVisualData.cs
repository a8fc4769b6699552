/*
 * Visual data that writes itself out as text: path figures and their segments.
 */
namespace Infragistics
{
	public interface IVisualData
	{
		string Serialize();
	}
}
