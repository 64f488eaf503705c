/*
 * Drives an ISampling instance once per call to Sampling, using either real time or scaled game
 * time since the previous call. The elapsed time is added to the interval accumulator, and
 * IntervalAction fires when the accumulator reaches IntervalTime. The same time is subtracted from
 * DurationTime, and DurationAction fires while that stays positive. AlwaysAction then fires on
 * every unpaused call. Pause makes calls return early.
 */
using UnityEngine;

namespace SuperLibrary.ToolKit.Unity
{
    public class IntervalSampling
    {
        private float lastTimeSinceStartup;
        private float lastRealTimeSinceStartup;
        private bool pause;
        private ISampling samplingInstance;

        public IntervalSampling(ISampling _samplingInstance)
        {
            samplingInstance = _samplingInstance;
            lastTimeSinceStartup = Time.time;
            lastRealTimeSinceStartup = Time.realtimeSinceStartup;
        }

        public void Sampling(bool physical = true)
        {
            // Resume restarts the last times, so the paused span is not counted.
            if (pause)
                return;

            float time = physical ? Time.realtimeSinceStartup : Time.time;
            float lastTime = physical ? lastRealTimeSinceStartup : lastTimeSinceStartup;

            // Both clocks' last values are refreshed at the end of every call, so switching
            // physical between calls still measures from the previous call.
            samplingInstance.IntervalElapsedTime += time - lastTime;
            if (samplingInstance.IntervalElapsedTime >= samplingInstance.IntervalTime)
            {
                // The accumulator is reset to zero rather than reduced by IntervalTime, so
                // overshoot is dropped. With a 1.0 second interval and 1.02 accumulated, the
                // action fires once and counting restarts at 0.
                samplingInstance.IntervalElapsedTime = 0;
                if (samplingInstance.IntervalAction != null)
                    samplingInstance.IntervalAction();
            }

            samplingInstance.DurationTime -= time - lastTime;

            if (samplingInstance.DurationTime > 0)
            {
                if (samplingInstance.DurationAction != null)
                    samplingInstance.DurationAction();
            }

            if (samplingInstance.AlwaysAction != null)
                samplingInstance.AlwaysAction();

            lastTimeSinceStartup = Time.time;
            lastRealTimeSinceStartup = Time.realtimeSinceStartup;
        }

        public void Pause()
        {
            pause = true;
        }

        public void Resume()
        {
            pause = false;
            lastTimeSinceStartup = Time.time;
            lastRealTimeSinceStartup = Time.realtimeSinceStartup;
        }
    }
}
