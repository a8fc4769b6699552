/*
 * Three small event-argument types, each carrying only an integer animation id, let listeners tell
 * which animation was created, completed or canceled.
 */
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

using Windows.UI;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class GridAnimationManagerAnimationCreatedEventArgs
	{
        public int AnimationId { get; set; }
    }

	internal class GridAnimationManagerAnimationCompletedEventArgs
	{
		public int AnimationId { get; set; }
	}

	internal class GridAnimationManagerAnimationCanceledEventArgs
	{
		public int AnimationId { get; set; }
	}
}
