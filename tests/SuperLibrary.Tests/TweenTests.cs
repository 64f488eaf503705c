using SuperLibrary.ToolKit.Unity;
using UnityEngine;
using Xunit;

// The stand-in's scene and clocks are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperLibrary.Tests
{
    public class TweenTests
    {
        public TweenTests()
        {
            EngineLoop.Reset();
        }

        private static void Frames(int count, float deltaTime = 0.02f)
        {
            for (int i = 0; i < count; i++)
                EngineLoop.Step(deltaTime);
        }

        private static GameObject At(float x, float y, float z)
        {
            var obj = new GameObject();
            obj.transform.position = new Vector3(x, y, z);
            return obj;
        }

        private static void PositionTo(GameObject obj, Tween.AxisType axis, Vector3 value, float takeTime,
            float delay = 0, bool valueIsTarget = false, Tween.EaseType ease = Tween.EaseType.Linear)
        {
            Tween.PositionTo(new Tween.PositionToParam
            {
                Target = obj, Axis = axis, PositionTo = value, TakeTime = takeTime,
                Delay = delay, ValueIsTarget = valueIsTarget, Ease = ease
            });
        }

        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.Equal(expected.x, actual.x, 2);
            Assert.Equal(expected.y, actual.y, 2);
            Assert.Equal(expected.z, actual.z, 2);
        }

        [Fact]
        public void PositionToReachesItsTargetAfterDelayAndTakeTime()
        {
            var relative = At(1, 2, 3);
            var absolute = At(1, 2, 3);
            PositionTo(relative, Tween.AxisType.X, new Vector3(5, 5, 5), 1, 0.5f);
            PositionTo(absolute, Tween.AxisType.XYZ, new Vector3(5, 5, 5), 1, 0.5f, true);
            // 25 frames of 0.02 s only use up the 0.5 s delay, so neither object has moved yet.
            Frames(25);
            AssertNear(new Vector3(1, 2, 3), relative.transform.position);
            // At 1.7 s both tweens are past 0.5 + 1 s. Only X is tweened on the relative object,
            // so it ends at 1 + 5 = 6, while the absolute object lands on (5, 5, 5).
            Frames(60);
            AssertNear(new Vector3(6, 2, 3), relative.transform.position);
            AssertNear(new Vector3(5, 5, 5), absolute.transform.position);
            // Progress follows the frame time, whatever the frame rate.
            var fast = At(0, 0, 0);
            PositionTo(fast, Tween.AxisType.X, new Vector3(10, 0, 0), 1);
            // 50 frames of 0.01 s are half the take time, so linear progress is 5 of 10.
            Frames(50, 0.01f);
            AssertNear(new Vector3(5, 0, 0), fast.transform.position);
        }

        [Fact]
        public void EaseInAndEaseOutShapeTheMidpoint()
        {
            var easeIn = At(0, 0, 0);
            var easeOut = At(0, 0, 0);
            PositionTo(easeIn, Tween.AxisType.X, new Vector3(10, 0, 0), 1, ease: Tween.EaseType.EaseIn);
            PositionTo(easeOut, Tween.AxisType.X, new Vector3(10, 0, 0), 1, ease: Tween.EaseType.EaseOut);
            // At half the take time, EaseIn has covered a quarter of the way and EaseOut three
            // quarters.
            Frames(25);
            Assert.Equal(2.5f, easeIn.transform.position.x, 1);
            Assert.Equal(7.5f, easeOut.transform.position.x, 1);
        }

        [Fact]
        public void LaterProcessWaitsForLaunchAndImmediatelyProcessStartsAtOnce()
        {
            var queued = At(0, 0, 0);
            Tween.Let(queued).PositionTo(Tween.AxisType.X, new Vector3(4, 0, 0))
                .TakeTime(1).Delay(0).Ease(Tween.EaseType.Linear).LaterProcess();
            var immediate = At(0, 0, 0);
            Tween.Let(immediate).PositionTo(Tween.AxisType.Y, new Vector3(0, 3, 0))
                .TakeTime(1).Delay(0).Ease(Tween.EaseType.Linear).ImmediatelyProcess();
            // Only the ImmediatelyProcess tween runs in these 60 frames; the queued one holds
            // until Launch.
            Frames(60);
            AssertNear(new Vector3(0, 0, 0), queued.transform.position);
            AssertNear(new Vector3(0, 3, 0), immediate.transform.position);
            Tween.Launch(queued);
            Frames(60);
            AssertNear(new Vector3(4, 0, 0), queued.transform.position);
        }

        [Theory]
        [InlineData(false, 120)]
        [InlineData(true, 90)]
        public void RotationToTurnsTheObject(bool valueIsTarget, float endY)
        {
            var obj = new GameObject();
            obj.transform.eulerAngles = new Vector3(0, 30, 0);
            // As a relative value, 90 is added to the starting 30 for 120; as a target, the
            // rotation ends at 90.
            Tween.RotationTo(obj, 90, Tween.AxisType.Y, 1, valueIsTarget).ImmediatelyProcess();
            Frames(60);
            AssertNear(new Vector3(0, endY, 0), obj.transform.eulerAngles);
        }

        [Fact]
        public void ScaleToScalesTheObject()
        {
            var obj = new GameObject();
            var data = Tween.Let(obj).ScaleTo(new Vector3(1, 1, 1)).TakeTime(1).Ease(Tween.EaseType.Linear);
            // The merged (1, 0, 0) adds to the (1, 1, 1) step, so from the default scale of 1 the
            // end is 1 + 1 + 1 = 3 on x and 2 on y and z.
            data.MergerTweenTo(new Vector3(1, 0, 0), Tween.TweenType.Scale);
            data.ImmediatelyProcess();
            Frames(60);
            AssertNear(new Vector3(3, 2, 2), obj.transform.localScale);
        }

        [Fact]
        public void MergeKeepsEveryAxisOfTheMergedTweens()
        {
            var obj = At(0, 0, 0);
            // These are three tweens with the same take time and no delay, each on a different
            // axis, and the end position keeps every one of those axes.
            PositionTo(obj, Tween.AxisType.Y, new Vector3(0, 5, 0), 1);
            PositionTo(obj, Tween.AxisType.Z, new Vector3(0, 0, 3), 1);
            PositionTo(obj, Tween.AxisType.X, new Vector3(2, 0, 0), 1);
            Frames(60);
            AssertNear(new Vector3(2, 5, 3), obj.transform.position);
            // A completed tween is not merged into a later one.
            PositionTo(obj, Tween.AxisType.Y, new Vector3(0, 1, 0), 1);
            // Counting from the y of 5 already reached, the new tween adds 1 for 6, and x and z
            // are left alone.
            Frames(60);
            AssertNear(new Vector3(2, 6, 3), obj.transform.position);
        }

        // Same axis: the newer replaces the older. Other axis, same take time: the older's axes
        // are merged into the newer.
        [Theory]
        [InlineData(Tween.AxisType.X, 3, 0, 3, 0)]
        [InlineData(Tween.AxisType.Y, 0, 5, 2, 5)]
        public void SameDelayOverridesTheOlderTween(Tween.AxisType axis, float x, float y, float endX, float endY)
        {
            var obj = At(0, 0, 0);
            PositionTo(obj, Tween.AxisType.X, new Vector3(2, 0, 0), 1);
            PositionTo(obj, axis, new Vector3(x, y, 0), 1);
            // The older tween is marked Overriden as soon as the newer one is added, before any
            // frame runs.
            Assert.Equal(Tween.StateType.Overriden, obj.GetComponent<TweenList>().Tweens[0].State);
            Frames(60);
            AssertNear(new Vector3(endX, endY, 0), obj.transform.position);
        }

        [Fact]
        public void OtherDelayStopsAndFreezesTheRunningTweenWhenTheLaterStarts()
        {
            var obj = At(0, 0, 0);
            PositionTo(obj, Tween.AxisType.X, new Vector3(10, 0, 0), 2, ease: Tween.EaseType.EaseOut);
            PositionTo(obj, Tween.AxisType.Y, new Vector3(0, 4, 0), 1, 0.5f);
            // After 2.4 s both tweens have ended; 4.375 is 0.4375 of 10, which matches EaseOut as
            // 1 - (1 - 0.25)^2.
            Frames(120);
            Assert.Equal(Tween.StateType.Stoped, obj.GetComponent<TweenList>().Tweens[0].State);
            // Frozen a quarter of the way, where the later tween starts, on its own EaseOut curve.
            AssertNear(new Vector3(4.375f, 4, 0), obj.transform.position);
        }

        [Fact]
        public void StopEndsTheTweensOfAnObject()
        {
            var byId = At(0, 0, 0);
            // ImmediatelyProcess returns an id, and Stop uses it to end only this tween.
            var id = Tween.Let(byId).PositionTo(Tween.AxisType.X, new Vector3(4, 0, 0))
                .TakeTime(1).Delay(0).Ease(Tween.EaseType.Linear).ImmediatelyProcess();
            var all = At(0, 0, 0);
            PositionTo(all, Tween.AxisType.X, new Vector3(4, 0, 0), 1);
            // After 0.2 s both linear tweens stand at the same point, so one stoppedAt value
            // serves both checks.
            Frames(10);
            Tween.Stop(byId, id);
            Tween.Stop(all);
            var stoppedAt = byId.transform.position;
            Frames(60);
            AssertNear(stoppedAt, byId.transform.position);
            AssertNear(stoppedAt, all.transform.position);
            Assert.Null(all.GetComponent<TweenList>());
        }
    }
}
