/*
 * Moves the range to a clicked spot on the track. CanStart accepts only presses that hit a
 * TrackShape. Start converts the pointer position into a zoombar value and moves there. Release
 * stops the tool, which ends the move.
 */
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Infragistics;

namespace Infragistics.Controls
{
    public class TrackbarTool : Tool
    {
        private XamZoombar zoombar;

        public TrackbarTool(InteractiveControl view) : base(view) 
        {
            zoombar = view as XamZoombar;
        }



        public override bool CanStart(PointerRoutedEventArgs e)
        {
            InteractiveElement shape = this.View.HitTest(this.View.LastInput.DocPointerPosition);

            if (shape is TrackShape)
            {
                return true;
            }

            return false;
        }

        public override void Start()
        {
            base.Start();


            double val = zoombar.CalculateValue(this.LastInput.DocPointerPosition);
            
            zoombar.MoveTo(val, false);
         }

        public override void PointerReleased(PointerRoutedEventArgs e)
        {
            base.PointerReleased(e);

            StopTool();
        }

        /// <summary>
        /// StopMove is called however the tool stops, before base.Stop.
        /// </summary>
        public override void Stop()
        {
            zoombar.StopMove();
            base.Stop();
        }
    }

}
