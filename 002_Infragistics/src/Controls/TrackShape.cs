/*
 * Wraps one framework element so a hit test can recognise the track for TrackbarTool; its
 * settings, render and remove overrides do nothing.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Controls;

namespace Infragistics.Controls
{
    internal class TrackShape : ShapeElement
    {
        public TrackShape(FrameworkElement frameworkElement)
        {
            this.FrameworkElements.Add(frameworkElement);
        }

        protected override void ChangeFrameworkElementSettings(FrameworkElement frameworkElement)
        {
        }

        public override void Render()
        {        }

        public override void Remove()
        {           
        }
    }
}
