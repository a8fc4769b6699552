/*
 * What AnimationManager.CancelAnimation does with an animation before dropping it.
 */
namespace Infragistics
{
	public enum CancelBehavior
	{
		/// <summary>One last callback at the start ratio.</summary>
		ToBeginning,
		/// <summary>One last callback at the end ratio.</summary>
		ToEnd,
		/// <summary>No callback: the target stays where the last frame left it.</summary>
		KeepCurrent
	}
}
