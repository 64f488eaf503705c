using System;
using System.Collections.Generic;
using SuperLibrary.Patterns;
using SuperLibrary.ToolKit;
using SuperLibrary.ToolKit.Unity;
using UnityEngine;
using Xunit;

namespace SuperLibrary.Tests
{
    public class ToolKitTests
    {
        public ToolKitTests()
        {
            EngineLoop.Reset();
        }

        private class Counter : ISampling
        {
            public int Intervals, Durations, Always;
            public float IntervalTime { get; set; }
            public float IntervalElapsedTime { get; set; }
            public float DurationTime { get; set; }
            public Action IntervalAction { get; set; }
            public Action AlwaysAction { get; set; }
            public Action DurationAction { get; set; }

            public Counter(float intervalTime, float durationTime)
            {
                IntervalTime = intervalTime;
                DurationTime = durationTime;
                IntervalAction = () => Intervals++;
                DurationAction = () => Durations++;
                AlwaysAction = () => Always++;
            }
        }

        private static void Sample(IntervalSampling sampling, int frames, float deltaTime, bool physical = true)
        {
            for (int i = 0; i < frames; i++)
            {
                EngineLoop.Step(deltaTime);
                sampling.Sampling(physical);
            }
        }

        [Fact]
        public void IntervalSamplingRunsEachActionOnItsOwnSchedule()
        {
            var counter = new Counter(1, 0.5f);
            var sampling = new IntervalSampling(counter);
            // Four 0.25 s frames make one second, which gives one interval action, one duration
            // action, and one always action per frame.
            Sample(sampling, 4, 0.25f);
            Assert.Equal((1, 1, 4), (counter.Intervals, counter.Durations, counter.Always));
            // After Pause, all three counters stay where they were over another second, including
            // the always count.
            sampling.Pause();
            Sample(sampling, 4, 0.25f);
            Assert.Equal((1, 1, 4), (counter.Intervals, counter.Durations, counter.Always));
        }

        [Fact]
        public void IntervalSamplingFollowsScaledTimeWhenNotPhysical()
        {
            // The frames stay at 0.25 s, but scaled time advances only 0.125 s each, so the
            // one-second interval needs eight non-physical frames.
            Time.timeScale = 0.5f;
            var counter = new Counter(1, 0);
            var sampling = new IntervalSampling(counter);
            Sample(sampling, 4, 0.25f, false);
            Assert.Equal(0, counter.Intervals);
            Sample(sampling, 4, 0.25f, false);
            Assert.Equal(1, counter.Intervals);
        }

        [Fact]
        public void FramePerSecondCountsTheFramesOfAnInterval()
        {
            var fps = new FramePerSecond { IntervalTime = 1 };
            var sampling = new IntervalSampling(fps);
            // 128 frames of 1/64 s span two seconds, and 1/64 is exact in binary, so each
            // one-second interval counts exactly 64 frames.
            Sample(sampling, 128, 1 / 64f);
            Assert.Equal(64, fps.Value);
        }

        [Fact]
        public void ScreenResizeCallsTheHandlerWhenTheSizeChanges()
        {
            int calls = 0;
            ScreenResize.OnResize = () => calls++;
            Assert.True(GameObject.Find("ScreenSizeMonitor"));
            EngineLoop.Step(0.02f);
            int before = calls;
            Screen.SetResolution(800, 600, false);
            EngineLoop.Step(0.02f);
            Assert.Equal(before + 1, calls);
            ScreenResize.OnResize = null;
            // Once the handler is cleared, the monitor has left the scene by the end of the next
            // step.
            EngineLoop.Step(0.02f);
            Assert.False(GameObject.Find("ScreenSizeMonitor"));
        }

        [Fact]
        public void GetPixelSizeMeasuresOneUnitAtTheObject()
        {
            var camera = new GameObject { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            var cube = new GameObject();
            // 1080 pixels high, 60 degrees: one unit at depth 10 is 540 / tan(30°) / 10 pixels.
            var size = Utils.GetPixelSize(cube);
            Assert.Equal(93.53f, size.x, 2);
            Assert.Equal(93.53f, size.y, 2);
            Assert.Equal(1f, size.z, 3);
        }

        [Fact]
        public void WeightDistributionSharesAndBuildsWeights()
        {
            // 8 split by the weights 1, 2, 1 gives 2 per unit of weight, and GenerateWeight(2, 3,
            // false) lists three multiples of 2 from the largest down.
            Assert.Equal(new List<float> { 2, 4, 2 }, WeightDistribution.AverageSpeed(new List<float> { 1, 2, 1 }, 8));
            Assert.Equal(new List<float> { 6, 4, 2 }, WeightDistribution.GenerateWeight(2, 3, false));
            var rising = WeightDistribution.GenerateWeight(1f, 2f, 5);
            for (int i = 0; i < rising.Count; i++)
                Assert.InRange(rising[i] - (i == 0 ? 0 : rising[i - 1]), 1f, 2f);
        }

        [Fact]
        public void NotificationBoardIsOneSharedBoard()
        {
            Assert.Same(NotificationBoard.Instance, NotificationBoard.Instance);
        }
    }
}
