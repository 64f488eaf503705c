using System;
using System.Collections.Generic;
using SuperLibrary.Patterns;
using SuperLibrary.ToolKit;
using SuperLibrary.ToolKit.Unity;
using UnityEngine;

namespace SuperLibrary.Example
{
    /// <summary>
    /// Does the engine's part on the Unity engine stand-in (scene, screen and frames) and prints
    /// what each part of the library gives.
    /// </summary>
    public class Program
    {
        private static readonly FramePerSecond fps = new FramePerSecond { IntervalTime = 1 };
        private static readonly IntervalSampling sampling = new IntervalSampling(fps);

        private static void Frame()
        {
            // The engine steps first, so the sampler reads clocks that have already moved on for
            // this frame.
            EngineLoop.Step(0.02f);
            sampling.Sampling();
        }

        private static bool Running(GameObject obj)
        {
            return obj.GetComponent<TweenList>().Tweens.Exists(t => t.State != Tween.StateType.Completed);
        }

        public static void Main()
        {
            Screen.SetResolution(1280, 720, false);
            var camera = new GameObject { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            var cube = new GameObject();
            // The resolution and camera are set first because the projection uses Screen.height:
            // 360 / tan(30°) / 10 gives about 62.35 pixels per unit at depth 10.
            Console.WriteLine("Pixel size of the cube: " + Utils.GetPixelSize(cube));

            Tween.PositionTo(new Tween.PositionToParam
            {
                Target = cube, Axis = Tween.AxisType.X, PositionTo = new Vector3(3, 0, 0),
                TakeTime = 1, Ease = Tween.EaseType.EaseOut
            });
            var spinner = new GameObject();
            Tween.Let(spinner).RotationTo(new Vector3(0, 90, 0)).ScaleTo(new Vector3(1, 1, 1))
                .TakeTime(1).Delay(0).Ease(Tween.EaseType.Linear).LaterProcess();
            Tween.Launch(spinner);
            // Each frame is 0.02 s, so the one-second tweens need about 50 frames; the loop ends
            // once neither object has a tween short of Completed.
            while (Running(cube) || Running(spinner))
                Frame();
            Console.WriteLine("Cube position: " + cube.transform.position);
            Console.WriteLine("Spinner rotation: " + spinner.transform.eulerAngles +
                ", scale: " + spinner.transform.localScale);
            // 100 more frames are two seconds of engine time, so at least one full one-second
            // interval is counted.
            for (int i = 0; i < 100; i++)
                Frame();
            Console.WriteLine("Frames per second: " + fps.Value);

            // The first frame runs the monitor before the resize, so the change to 800 x 600 is
            // seen on the frame after it.
            ScreenResize.OnResize = () => Console.WriteLine("Screen size: " + Screen.width + " x " + Screen.height);
            Frame();
            Screen.SetResolution(800, 600, false);
            Frame();
            ScreenResize.OnResize = null;

            // The weights 1, 2, 1 split 8 in proportion, 2 per unit of weight, which gives 2, 4,
            // 2.
            Console.WriteLine("AverageSpeed([1, 2, 1], 8): " +
                string.Join(", ", WeightDistribution.AverageSpeed(new List<float> { 1, 2, 1 }, 8)));
            Console.WriteLine("GenerateWeight(2, 3): " + string.Join(", ", WeightDistribution.GenerateWeight(2, 3)));
            Console.WriteLine("GenerateWeight(1, 2, 3, false): " +
                string.Join(", ", WeightDistribution.GenerateWeight(1f, 2f, 3, false)));
            Console.WriteLine("NotificationBoard.Instance is one board: " +
                ReferenceEquals(NotificationBoard.Instance, NotificationBoard.Instance));
        }
    }
}
