/*
 * Counts frames and turns the count into a per-second rate, as an ISampling driven by an outside
 * sampler. AlwaysAction adds one to the counter on each call, and IntervalAction divides the count
 * by IntervalTime, stores the result in Value and resets the counter.
 */
using System;

namespace SuperLibrary.ToolKit.Unity
{
    public sealed class FramePerSecond : ISampling
    {
        private int frames;
        private int value;

        public FramePerSecond()
        {
            IntervalAction = Sampling;
            AlwaysAction = Frames;
        }

        private void Sampling()
        {
            // An IntervalTime below 1 is raised to 1 and kept, so the divisor is never zero. For
            // example, with a 1 second interval and 60 frames counted, Value becomes 60.
            if (IntervalTime < 1)
                IntervalTime = 1;
            value = Convert.ToInt16(frames / IntervalTime);
            frames = 0;
        }

        private void Frames()
        {
            frames += 1;
        }

        public int Value
        {
            get { return value; }
        }

        public float IntervalTime
        {
            get;
            set;
        }

        public float IntervalElapsedTime
        {
            get;
            set;
        }

        public float DurationTime
        {
            get;
            set;
        }

        public float DurationElapsedTime
        {
            get;
            set;
        }

        public Action IntervalAction
        {
            get;
            set;
        }

        public Action AlwaysAction
        {
            get;
            set;
        }

        public Action DurationAction
        {
            get;
            set;
        }
    }
}
