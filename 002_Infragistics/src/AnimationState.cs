/*
 * Holds one animation's settings and progress for AnimationManager: its key, timing, callback and
 * easing, optional from and to values, the elapsed milliseconds of its last rendered frame, and
 * whether that frame was its last.
 */
using System;

namespace Infragistics
{
    public class AnimationState
    {
        public double ToValue { get; set; }
        public double FromValue { get; set; }
        public object Target { get; set; }
        public int Duration { get; set; }
        public DateTime StartTime { get; set; }
        public Action<double, AnimationState> Tick { get; set; }
        public Func<double, double> Easing { get; set; }

        public string Key { get; set; }
        public int LastRender { get; set; }

        public bool IsCompleting { get; set; }
    }
}
