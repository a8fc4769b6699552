/*
 * Drives resizing of a range through its thumb nodes. With one pointer it works through the tool
 * framework's PointerMoved; with several it uses MouseMove, keyed on pointer ids. CanStart
 * hit-tests the press and, on a resize thumb, binds that thumb and start position to the matching
 * entries in the view's ResizePoints list. Start then prepares the thumb. Each move turns the
 * change since the stored previous point into a delta for DoResize. Escape sets the cancel flag
 * before stopping, and Stop passes that flag to the thumb's Finish, so CanStart must precede Start
 * and Stop.
 */
using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Infragistics.Controls
{
    public class ResizingTool : Tool, ICancelableTool
    {
        /// <summary>
        /// Last pointer position in canvas coordinates; each move subtracts it and then replaces
        /// it, so deltas are incremental rather than measured from the drag start.
        /// </summary>
        private Windows.Foundation.Point _prevPoint;
        /// <summary>
        /// Thumb currently being resized; set in CanStart and re-pointed on every MouseMove to the
        /// thumb bound to that pointer.
        /// </summary>
        private ThumbNode _thumbNode;
        private List<ThumbNode> _thumbNodes;
        /// <summary>
        /// Set by Escape and cleared by Start; Stop passes it to the thumb so a canceled resize can
        /// be told from a completed one.
        /// </summary>
        private bool _canceled;

        public ResizingTool(InteractiveControl view)
            : base(view)
        {
            _thumbNodes = new List<ThumbNode>();

        }

        /// <summary>
        /// Explicit implementation, so the private cancel flag is reachable from outside only
        /// through ICancelableTool.
        /// </summary>
        bool ICancelableTool.IsCanceled
        {
            get { return this.IsCanceled; }
            set { this.IsCanceled = value; }
        }

        private Windows.Foundation.Point PrevPoint
        {
            get { return _prevPoint; }
            set { _prevPoint = value; }
        }

        private ThumbNode ThumbNode
        {
            get { return _thumbNode; }
            set { _thumbNode = value; }
        }

        private List<ThumbNode> ThumbNodes
        {
            get { return _thumbNodes; }
            set { _thumbNodes = value; }
        }

        private bool IsCanceled
        {
            get { return _canceled; }
            set { _canceled = value; }
        }

        /// <summary>
        /// Returns true only when the hit element is a ThumbNode and the point lies on its resize
        /// thumb; a press elsewhere on the node returns false.
        /// </summary>
        public override bool CanStart(PointerRoutedEventArgs e)
        {
            Windows.Foundation.Point pt = e.GetCurrentPoint(View.Canvas).Position;
            InteractiveElement shape = View.HitTest(pt);
            if (shape != null)
            {
                ThumbNode thumbNode = shape as ThumbNode;

                if (thumbNode != null && thumbNode.HitResizeThumb(pt) != null)
                {
                    // Every entry with this pointer's id gets the thumb, start point and the
                    // thumb's current side; with no matching entry nothing is bound, and MouseMove
                    // later returns early for this pointer.
                    foreach (var resizePoint in View.ResizePoints)
                    {
                        if (e.Pointer.PointerId == resizePoint.PointerId)
                        {
                            resizePoint.Thumb = thumbNode;


                            resizePoint.PreviousPoint = pt;
                            if (thumbNode is HorizontalThumbNode)
                            {
                                resizePoint.IsLeft = (thumbNode as HorizontalThumbNode).IsLeft;
                            }
                            else
                            {
                                resizePoint.IsTop = (thumbNode as VerticalThumbNode).IsTop;
                            }
                        }
                    }
                    ThumbNode = thumbNode;

                    this.PrevPoint = pt;
                    return true;
                }
               
            }

            return false;
        }

        public override void Start()
        {
            base.Start();
            // Relies on CanStart having returned true, which is where ThumbNode is set.
            ThumbNode.Start();
            // Cleared each start so a cancel from an earlier resize does not reach this one's
            // Finish.
            IsCanceled = false;

        }

        /// <summary>
        /// A pointer pressed while the tool is current is bound as the first was, so a second
        /// finger on the other end of the thumb resizes that end.
        /// </summary>
        public override void PointerPressed(PointerRoutedEventArgs e)
        {
            CanStart(e);
        }

        public override void PointerMoved()
        {
            // Example: previous (100,50) and current (104,47) give delta (4,-3).
            Windows.Foundation.Point pt = this.LastInput.DocPointerPosition;

            double deltaX = pt.X - PrevPoint.X;
            double deltaY = pt.Y - PrevPoint.Y;
            Windows.Foundation.Point delta = new Windows.Foundation.Point(deltaX, deltaY);
            PrevPoint = pt;

            this.ThumbNode.DoResize(delta);          
        }

        /// <summary>
        /// Per-pointer path: each pointer keeps its own PreviousPoint in its ResizePoint, so two
        /// fingers produce separate deltas.
        /// </summary>
        public void MouseMove(PointerRoutedEventArgs e)
        {
            ResizePoint resizePoint = View.ResizePoints.Find(s => s.PointerId == e.Pointer.PointerId);
            if (resizePoint == null) return;

            if (resizePoint.Thumb == null) return;

            // With two pointers, sides are reassigned on every move: the pointer further right (or
            // lower) drives the right (or bottom) edge. For X 300 against 120, this one gets
            // IsLeft false and the other true, so sides swap when fingers pass.
            if (View.ResizePoints.Count > 1)
            {

                // Takes the first other pointer; with more than two, only that one is compared.
                ResizePoint resizePoint2 = View.ResizePoints.Find(s => s.PointerId != resizePoint.PointerId);
                if (resizePoint2 != null)
                {
                    if (resizePoint.Thumb is HorizontalThumbNode)
                    {
                        if (resizePoint.PreviousPoint.X > resizePoint2.PreviousPoint.X)
                        {
                            resizePoint.IsLeft = false;
                            resizePoint2.IsLeft = true;
                        }
                        else
                        {
                            resizePoint.IsLeft = true;
                            resizePoint2.IsLeft = false;
                        }
                    }
                    else
                    {
                        if (resizePoint.PreviousPoint.Y > resizePoint2.PreviousPoint.Y)
                        {
                            resizePoint.IsTop = false;
                            resizePoint2.IsTop = true;
                        }
                        else
                        {
                            resizePoint.IsTop = true;
                            resizePoint2.IsTop = false;
                        }
                    }
                }
            }

            // Loads this pointer's state into the shared fields so DoResize acts on its thumb.
            PrevPoint = resizePoint.PreviousPoint;
            ThumbNode = resizePoint.Thumb;

            // The side just decided is written onto the thumb node before resizing, since DoResize
            // is called on the node.
            if (ThumbNode is HorizontalThumbNode)
                (ThumbNode as HorizontalThumbNode).IsLeft = resizePoint.IsLeft;
            else
                (ThumbNode as VerticalThumbNode).IsTop = resizePoint.IsTop;

            Windows.Foundation.Point pt = e.GetCurrentPoint(View.Canvas).Position;

            double deltaX = pt.X - PrevPoint.X;
            double deltaY = pt.Y - PrevPoint.Y;
            Windows.Foundation.Point delta = new Windows.Foundation.Point(deltaX, deltaY);

            // Both stores are updated so the next move on either path starts from here.
            PrevPoint = pt;
            resizePoint.PreviousPoint = pt;

            this.ThumbNode.DoResize(delta);
        }

        public override void KeyDown()
        {
            base.KeyDown();

            if (this.LastInput.Key == Windows.System.VirtualKey.Escape)
            {
                IsCanceled = true;
                StopTool();

            }
        }


        /// <summary>
        /// Releasing any pointer stops the whole tool, even in a two-pointer resize.
        /// </summary>
        public override void PointerReleased(PointerRoutedEventArgs e)
        {
            StopTool();
        }

        public override void Stop()
        {
            // Finish runs before base.Stop and receives true only if Escape ended the drag.
            this.ThumbNode.Finish(IsCanceled);
            base.Stop();
        }
    }

    /// <summary>
    /// Per-pointer record in the view's ResizePoints list: pointer id, bound thumb, last position
    /// and the side it drives.
    /// </summary>
    internal  class ResizePoint
    {
        public UInt32 PointerId { get; set; }
        public Windows.Foundation.Point PreviousPoint { get; set; }
        public ThumbNode Thumb { get; set; }
        public Windows.Foundation.Point FirstPoint { get; set; }
        public Boolean IsLeft { get; set; }
        public Boolean IsTop { get; set; }
    }
}
