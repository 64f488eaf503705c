/*
 * Moves, rotates and scales a GameObject's transform over time, with one MonoBehaviour instance
 * for each started tween. A TweenData is configured through chained setters. It is then either
 * started at once by ImmediatelyProcess, or queued in the target's TweenList by LaterProcess and
 * started later by Launch. Starting adds a Tween component, registers it in the TweenList, copies
 * settings into its inspector fields and settles clashes with earlier tweens on the same object.
 * Each frame, Update calls the data's UpdateAction, which is that component's TweenUpdate: it
 * counts down the delay, derives LerpTime from elapsed and configured time, and writes eased
 * from-to values into the transform. All tweens on one object share the TweenList, so starting a
 * tween or ending its delay can override, merge or stop its siblings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace SuperLibrary.ToolKit.Unity
{
    /// <summary>
    /// One component is added for each started tween, so an object running three tweens carries
    /// three Tween components plus the one TweenList that lists them. The public fields mirror
    /// progress for the inspector. Behaviour reads its settings from data, and only State,
    /// ElapsedDelayTime, ElapsedTakeTime and LerpTime feed back into the calculation.
    /// </summary>
    public class Tween : MonoBehaviour
    {
        #region "Variables"

        /// <summary>
        /// Assigned by TweenData.ImmediatelyProcess right after AddComponent, and null until then.
        /// TweenUpdate, Stop and the sibling checks read it without testing for null, so every
        /// Tween in a TweenList is expected to have been started that way.
        /// </summary>
        private TweenData data;

        /// <summary>
        /// ID
        /// </summary>
        [Header("系统信息")]
        public string ID = "";

        /// <summary>
        /// 状态
        /// </summary>
        public StateType State = StateType.Waiting;

        /// <summary>
        /// 总共用时
        /// </summary>
        [Header("时间")]
        public float TakeTime = 0f;

        /// <summary>
        /// 已经执行的时间
        /// </summary>
        public float ElapsedTakeTime = 0f;

        /// <summary>
        /// 延迟
        /// </summary>
        public float Delay = 0f;

        /// <summary>
        /// 已经延迟的时间
        /// </summary>
        public float ElapsedDelayTime = 0f;

        /// <summary>
        /// 延迟已经结束
        /// </summary>
        private bool DelayOver = false;

        /// <summary>
        /// 时间补间
        /// </summary>
        public float LerpTime = 0f;

        /// <summary>
        /// 位置轴向
        /// </summary>
        [Header("位置")]
        public AxisType PositionAxis = AxisType.XYZ;

        /// <summary>
        /// 当前补间过程坐标
        /// </summary>
        public Vector3 Position = Vector3.zero;

        /// <summary>
        /// 当前补间过程欧拉角
        /// </summary>
        [Header("旋转")]
        public Vector3 Rotation = Vector3.zero;

        /// <summary>
        /// 缩放轴向
        /// </summary>
        [Header("缩放")]
        public AxisType ScaleAxis = AxisType.XYZ;

        /// <summary>
        /// 当前补间过程缩放
        /// </summary>
        public Vector3 Scale = Vector3.one;


        #endregion

        #region "System Function"

        void Start()
        {
        }

        /// <summary>
        /// Runs once per rendered frame and hands all work to data.UpdateAction, which
        /// ImmediatelyProcess points at this component's TweenUpdate as its last step.
        /// </summary>
        void Update()
        {
            // Keeps a Tween component that was added without ImmediatelyProcess, and so has no
            // data or action, idle instead of throwing.
            if (data != null && data.UpdateAction != null)
            {
                // The delegate is stored on the shared TweenData rather than on this component, so
                // whichever component last started that data owns the callback.
                data.UpdateAction();
            }
        }

        void FixedUpdate()
        {
        }

        #endregion

        #region "Function"

        /// <summary>
        /// Creates tween-data for this GameObject, starting from its current transform.
        /// </summary>
        /// <param name="target">Target.</param>
        public static TweenData Let(GameObject target)
        {
            // Captures the current world position, Euler angles and local scale as the from
            // values. Relative targets set later on this data are therefore offsets from the pose
            // at this call, not at start time. Nothing is timed or queued yet: chain TakeTime,
            // Ease and a target setter, then call ImmediatelyProcess or LaterProcess.
            var data = new TweenData()
            {
                Target = target,
                PositionFrom = target.transform.position,
                RotationFrom = target.transform.eulerAngles,
                ScaleFrom = target.transform.localScale
            };
            return data;
        }

        /// <summary>
        /// Launch the list is full of tween-data.
        /// </summary>
        /// <param name="target">Target.</param>
        public static void Launch(GameObject target)
        {
            // Does nothing when the object has no TweenList; that component is created lazily by
            // TweenData.Tweens on the first LaterProcess or ImmediatelyProcess.
            var tweenList = target.GetComponent<TweenList>();
            if (tweenList == null) return;
            // Queued entries start in list order, so CompareToPrevTweens compares each later entry
            // against the earlier ones and lets it override them. DataList is not cleared here, so
            // calling Launch again starts every queued entry a second time.
            for (int i = 0; i < tweenList.DataList.Count; i++)
            {
                // Each entry adds another Tween component and another element to TweenList.Tweens;
                // the returned ID is dropped.
                tweenList.DataList[i].ImmediatelyProcess();
            }
        }

        /// <summary>
        /// Positions to the specified target.
        /// </summary>
        /// <param name="param">Param.</param>
        public static void PositionTo(PositionToParam param)
        {
            // Only PositionFrom is taken from the transform. Rotation and scale keep their zero
            // defaults and their triggers stay false, so this tween changes position and nothing
            // else.
            var d = new TweenData()
            {
                Target = param.Target,
                PositionFrom = param.Target.transform.position
            };
            // Setting the target before ValueIsTarget works for position, because GetPositionTo
            // rebuilds the target from the raw input on every read. Rotation and scale targets are
            // computed once inside their setters, so for those ValueIsTarget has to come first.
            d.PositionTo(param.Axis, param.PositionTo);
            d.ValueIsTarget(param.ValueIsTarget);
            d.TakeTime(param.TakeTime);
            // All three checked setters run here, so ParameterCheck never logs for tweens built
            // through this method, even with default parameter values. A default TakeTime of 0
            // finishes on the first running frame, and a default Ease is Linear.
            d.Delay(param.Delay);
            d.Ease(param.Ease);
            // Starts the tween at once. The caller gets no ID back, so Stop(target, id) has no ID
            // to match for this tween, and Stop(target) is the way to end it.
            PositionTo(d);
        }

        /// <summary>
        /// Argument bag for PositionTo(PositionToParam). Target must be set, because the method
        /// reads its transform immediately. Unset properties keep C# defaults: TakeTime 0, Delay 0,
        /// ValueIsTarget false and Ease Linear.
        /// </summary>
        public class PositionToParam
        {
            public GameObject Target { get; set; }

            /// <summary>
            /// Read through ValueIsTarget: when true it is an absolute world position, otherwise an
            /// offset added to the current position. In both cases the components outside Axis are
            /// zeroed first.
            /// </summary>
            public Vector3 PositionTo { get; set; }

            /// <summary>
            /// Selects which components of PositionTo are kept. AxisType.X is the enum's first
            /// member, so an unset Axis moves only along X.
            /// </summary>
            public AxisType Axis { get; set; }

            public float TakeTime { get; set; }

            public bool ValueIsTarget { get; set; }

            public float Delay { get; set; }

            public EaseType Ease { get; set; }
        }

        /// <summary>
        /// Positions to.
        /// </summary>
        /// <param name="tweenData">Tween data.</param>
        private static void PositionTo(Tween.TweenData tweenData)
        {
            // Starting is the only work here; from then on the new component advances through its
            // own Update calls.
            tweenData.ImmediatelyProcess();
        }

        /// <summary>
        /// Tween Update.
        /// </summary>
        private void TweenUpdate()
        {
            // Overriden and Completed end processing here: the method returns before touching the
            // delay or the transform. An overridden tween therefore leaves the object wherever it
            // last wrote it.
            if (State == StateType.Overriden || State == StateType.Completed) return;
            // The delay is counted down by Time.deltaTime on every call, as this method is driven
            // from Update.
            if (ElapsedDelayTime < data.GetDelay)
            {
                // Example with Delay 0.5 and frames of 0.2 s: the counter reads 0.2, 0.4 and 0.6
                // after three frames that each return here, and the fourth frame is the first to
                // run. A delay thus rounds up to whole frames, while Delay 0 skips straight to the
                // branch below on the first call.
                ElapsedDelayTime += Time.deltaTime;
                return;
            }
            else
            {
                // DelayOver lets this block run exactly once, on the first call after the delay
                // has elapsed. Without it, every later frame would reset State to Running and
                // check the siblings again.
                if (!DelayOver)
                {
                    // Clamping removes the overshoot from the last frame, so the inspector
                    // shows exactly the configured delay.
                    ElapsedDelayTime = data.GetDelay;
                    // Marks the start of motion. The same call then continues below and already
                    // advances ElapsedTakeTime, so no frame is spent idle once the delay is over.
                    State = StateType.Running;
                    DelayOver = true;
                    // Ending one tween's delay interrupts qualifying siblings on the same object.
                    // Each one is frozen at the point its own path has reached, and this tween
                    // restarts its position path from that point.
                    var tweenList = data.Tweens;
                    for (int i = 0; i < tweenList.Tweens.Count; i++)
                    {
                        var otherTween = tweenList.Tweens[i];
                        // A sibling qualifies only if it is not this tween, is Running, and has a
                        // different configured delay. Waiting siblings are left alone. Siblings
                        // with an equal delay are left alone as well; they were compared when this
                        // tween started, in CompareToPrevTweens.
                        if (otherTween != this &&
                            otherTween.State == StateType.Running &&
                            data.GetDelay != otherTween.data.GetDelay)
                        {
                            otherTween.State = StateType.Stoped;
                            // The sibling's progress comes from the difference of the two
                            // configured delays, which equals real elapsed time only when both
                            // started counting in the same frame. Example: sibling Delay 0 and
                            // TakeTime 2, this tween Delay 1, gives ElapsedTakeTime 1 and LerpTime
                            // 0.5.
                            otherTween.ElapsedTakeTime = data.GetDelay - otherTween.data.GetDelay;
                            // LerpTime is not clamped here. Linear clamps it through Mathf.Lerp,
                            // while EaseIn and EaseOut use the raw value.
                            otherTween.LerpTime = otherTween.ElapsedTakeTime / otherTween.data.GetTakeTime;
                            // Only position is snapped to the sibling's interpolated point; its
                            // rotation and scale stay where its last TweenUpdate put them.
                            // Continuing the example, a linear sibling path from (0,0,0) to
                            // (4,0,0) puts the object at (2,0,0).
                            otherTween.data.Target.transform.position =
                                otherTween.GetCurrentTween(otherTween.data.PositionFrom,
                                    otherTween.data.GetPositionTo, otherTween.LerpTime);
                            // Rebases this tween's PositionFrom on the snapped position and
                            // refreshes its inspector mirror. With a relative target the end point
                            // moves too: an offset of (1,0,0) starting from (2,0,0) now ends at
                            // (3,0,0). This runs once for each stopped sibling, each time reading
                            // the latest snapped position.
                            data.UpdateOffset(this);
                        }
                    }
                }
            }
            // A still-waiting tween has already returned at the delay check, so this line mainly
            // halts a tween that a sibling has set to Stoped.
            if (State == StateType.Waiting || State == StateType.Stoped) return;
            // Progress is time-based: LerpTime is ElapsedTakeTime divided by TakeTime, so 0.3 s
            // into a 1.2 s tween gives 0.25. A TakeTime of 0 with a positive frame time divides to
            // positive infinity and completes on the first running frame.
            ElapsedTakeTime += Time.deltaTime;
            LerpTime = ElapsedTakeTime / data.GetTakeTime;
            // Clamping to exactly 1 before the writes below makes the last frame land on the
            // target value, because Linear, EaseIn and EaseOut all return the end value at 1.
            if (LerpTime >= 1f)
            {
                LerpTime = 1;
                ElapsedTakeTime = data.GetTakeTime;
                // By this point State can only be Running, since every other state returned
                // earlier. A finished tween becomes Completed, and its next call exits at the top
                // check.
                if (State == StateType.Running)
                    State = StateType.Completed;
            }
            // Position, rotation and scale are applied only when their setters ran on the data.
            if (data.triggerPosition)
                data.Target.transform.position = GetCurrentTween(data.PositionFrom,
                    data.GetPositionTo, LerpTime);
            // Euler angles are interpolated component by component, so the path follows the raw
            // numbers: going from 350 to 10 on Y passes through 180, not through 0.
            if (data.triggerRotation)
                data.Target.transform.eulerAngles = GetCurrentTween(data.RotationFrom,
                    data.GetRotationTo, LerpTime);
            // Writes localScale, matching the localScale that Let captures. Data built without Let
            // starts scale from (0,0,0), the field's default.
            if (data.triggerScale)
                data.Target.transform.localScale = GetCurrentTween(data.ScaleFrom,
                    data.GetScaleTo, LerpTime);
        }

        /// <summary>
        /// Picks the easing from this component's own data, so calling it on a sibling uses that
        /// sibling's ease. An EaseType value outside the three cases leaves result at (0,0,0).
        /// </summary>
        private Vector3 GetCurrentTween(Vector3 tweenFrom, Vector3 tweenTo, float lerpTime)
        {
            Vector3 result = new Vector3();
            switch (data.GetEase)
            {
                case EaseType.Linear:
                    result = Linear(tweenFrom, tweenTo, lerpTime);
                    break;
                case EaseType.EaseIn:
                    result = EaseIn(tweenFrom, tweenTo, lerpTime);
                    break;
                case EaseType.EaseOut:
                    result = EaseOut(tweenFrom, tweenTo, lerpTime);
                    break;
            }
            return result;
        }

        public static void ScaleTo()
        {
        }

        /// <summary>
        /// Rotates the target to.
        /// </summary>
        /// <param name="target">Target.</param>
        /// <param name="rotationTo">Rotation value.</param>
        /// <param name="axisType">Axis type.</param>
        /// <param name="takeTime">Take time.</param>
        /// <param name="valueIsTarget">If set to <c>true</c> value is target.</param>
        /// <param name="delay">Delay.</param>
        /// <param name="easeType">Ease type.</param>
        public static TweenData RotationTo(GameObject target, float rotationTo,
            AxisType axisType,
            float takeTime, bool valueIsTarget = false, float delay = 0, EaseType easeType = EaseType.Linear)
        {
            // Only the from rotation is captured and the position and scale triggers stay off, so
            // the returned data only rotates. Unlike PositionTo(PositionToParam), nothing starts
            // here: the caller must call ImmediatelyProcess or LaterProcess on the result.
            var d = new TweenData()
            {
                Target = target,
                RotationFrom = target.transform.eulerAngles
            };
            // ValueIsTarget is set before RotationTo because the rotation target is computed once
            // inside RotationTo. Example: starting from (0,30,0), RotationTo(90, Y) aims at
            // (0,120,0) in relative mode or (0,90,0) in absolute mode.
            d.ValueIsTarget(valueIsTarget);
            d.RotationTo(rotationTo, axisType);
            d.TakeTime(takeTime);
            d.Delay(delay);
            d.Ease(easeType);
            return d;
        }

        public static void ColorTo()
        {
        }

        public static void AlphaTo()
        {
        }

        /// <summary>
        /// Stop the target tween with the specified target and tweenID.
        /// </summary>
        /// <param name="target">Target.</param>
        /// <param name="tweenID">Tween I.</param>
        public static void Stop(GameObject target, string tweenID)
        {
            // Matches the GUID held in each component's data, which is the value returned by
            // ImmediatelyProcess or LaterProcess.
            var tweenList = target.GetComponent<TweenList>();
            if (tweenList != null)
            {
                for (int i = 0; i < tweenList.Tweens.Count; i++)
                {
                    if (tweenList.Tweens[i].data.GetID == tweenID)
                    {
                        // Unity performs the destruction after the current Update loop, so the
                        // component may still update once more this frame. Removing it from the
                        // list takes it out of sibling checks at once.
                        Destroy(tweenList.Tweens[i]);
                        // Only Tweens is edited here. A queued entry with the same ID stays in
                        // DataList and starts again on the next Launch.
                        tweenList.Tweens.Remove(tweenList.Tweens[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Stop this specified target.
        /// </summary>
        /// <param name="target">Target.</param>
        public static void Stop(GameObject target)
        {
            // Removes all tween state from the object: every Tween component, both lists and the
            // TweenList itself. A start from newly built data then creates a fresh TweenList
            // through TweenData.Tweens.
            var tweenList = target.GetComponent<TweenList>();
            if (tweenList != null)
            {
                for (int i = 0; i < tweenList.Tweens.Count; i++)
                {
                    Destroy(tweenList.Tweens[i]);
                }
                if (tweenList.DataList != null) tweenList.DataList.Clear();
                if (tweenList.Tweens != null) tweenList.Tweens.Clear();
                Destroy(tweenList);
            }
        }
        #endregion

        #region "Excusive Tween Algorithm"
        /// <summary>
        /// Mathf.Lerp clamps value to the range 0 to 1, so this ease stays between start and end
        /// even when LerpTime goes past 1.
        /// </summary>
        private float Linear(float start, float end, float value)
        {
            return Mathf.Lerp(start, end, value);
        }

        /// <summary>
        /// Applies the scalar ease to each axis with the same progress value; the EaseIn and
        /// EaseOut overloads below follow the same pattern.
        /// </summary>
        private Vector3 Linear(Vector3 start, Vector3 end, float value)
        {
            var x = Linear(start.x, end.x, value);
            var y = Linear(start.y, end.y, value);
            var z = Linear(start.z, end.z, value);
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// Quadratic ease-in: start + (end − start)·t². Going from 0 to 10, t 0.5 gives 2.5 and t 1
        /// gives 10; value is not clamped.
        /// </summary>
        private float EaseIn(float start, float end, float value)
        {
            end -= start;
            return end * value * value + start;
        }

        private Vector3 EaseIn(Vector3 start, Vector3 end, float value)
        {
            var x = EaseIn(start.x, end.x, value);
            var y = EaseIn(start.y, end.y, value);
            var z = EaseIn(start.z, end.z, value);
            return new Vector3(x, y, z);
        }

        /// <summary>
        /// Quadratic ease-out, start + (end − start)·t·(2 − t), written here in negated form. Going
        /// from 0 to 10, t 0.5 gives 7.5 and t 1 gives 10; value is not clamped.
        /// </summary>
        private float EaseOut(float start, float end, float value)
        {
            end -= start;
            return -end * value * (value - 2) + start;
        }

        private Vector3 EaseOut(Vector3 start, Vector3 end, float value)
        {
            var x = EaseOut(start.x, end.x, value);
            var y = EaseOut(start.y, end.y, value);
            var z = EaseOut(start.z, end.z, value);
            return new Vector3(x, y, z);
        }
        #endregion

        #region "Tween Data"
        /// <summary>
        /// Holds one tween's settings and builds its target values, and its fluent setters return
        /// this so calls can chain. After ImmediatelyProcess it also links a Tween component to its
        /// siblings: CompareToPrevTweens and MergeTween read and write the private fields of other
        /// instances' data directly.
        /// </summary>
        public class TweenData
        {
            #region "Variables"
            /// <summary>
            /// Axis-masked input as the caller gave it, kept apart from positionTo. That separation
            /// lets the target be rebuilt whenever positionFrom or valueIsTarget changes, and lets
            /// MergeTween combine the inputs of two tweens.
            /// </summary>
            private Vector3 rawInputPosition;

            /// <summary>
            /// The position tween trigger.
            /// </summary>
            public bool triggerPosition = false;

            /// <summary>
            /// Plays the same role for scale: ScaleTo and its per-axis variants write it, and
            /// ResetTweenTo and MergerTweenTo rebuild scaleTo from it.
            /// </summary>
            private Vector3 rawInputScale;

            /// <summary>
            /// The scale tween trigger.
            /// </summary>
            public bool triggerScale = false;

            /// <summary>
            /// Plays the same role for rotation, written by RotationTo and its per-axis variants.
            /// </summary>
            private Vector3 rawInputRotation;

            /// <summary>
            /// The rotation trigger.
            /// </summary>
            public bool triggerRotation = false;

            private Color rawInputColor;

            /// <summary>
            /// The alpha trigger.
            /// </summary>
            public bool triggerAlpha = false;

            /// <summary>
            /// The color trigger.
            /// </summary>
            public bool triggerColor = false;

            /// <summary>
            /// ID.
            /// </summary>
            private string id;

            /// <summary>
            /// Take time.
            /// </summary>
            private float takeTime = default(float);

            /// <summary>
            /// Check The Take Time
            /// </summary>
            private bool takeTimeChecked = false;

            /// <summary>
            /// Delay.
            /// </summary>
            private float delay = default(float);

            /// <summary>
            /// Check The Delay
            /// </summary>
            private bool delayChecked = false;

            /// <summary>
            /// Method.
            /// </summary>
            private EaseType ease = default(EaseType);

            /// <summary>
            /// Check The Ease Type
            /// </summary>
            private bool easeChecked = false;

            /// <summary>
            /// Value is target.
            /// </summary>
            private bool valueIsTarget = false;

            /// <summary>
            /// The position form.
            /// </summary>
            private Vector3 positionFrom = Vector3.zero;
            /// <summary>
            /// The position axis type.
            /// </summary>
            private AxisType positionAxisType = AxisType.XYZ;
            /// <summary>
            /// The position to.
            /// </summary>
            private Vector3 positionTo = Vector3.zero;


            /// <summary>
            /// The rotation form.
            /// </summary>
            private Vector3 rotationFrom = Vector3.zero;
            /// <summary>
            /// The rotation axis type.
            /// </summary>
            private AxisType rotationAxisType = AxisType.XYZ;
            /// <summary>
            /// The rotation to.
            /// </summary>
            private Vector3 rotationTo = Vector3.zero;

            /// <summary>
            /// The scale form.
            /// </summary>
            private Vector3 scaleFrom = Vector3.zero;
            /// <summary>
            /// The scale axis type.
            /// </summary>
            private AxisType scaleAxisType = AxisType.XYZ;
            /// <summary>
            /// The scale to.
            /// </summary>
            private Vector3 scaleTo = Vector3.zero;

            /// <summary>
            /// The color type.
            /// </summary>
            private ColorType colorType = ColorType.Mix;
            /// <summary>
            /// The color to.
            /// </summary>
            private Color colorTo = Color.white;


            /// <summary>
            /// The Component.
            /// </summary>
            private TweenList tweenList;
            #endregion

            #region "Construction Function"
            public TweenData()
            {
                // No initializer sets id, so this check always passes and every instance gets its
                // own GUID string. LaterProcess and ImmediatelyProcess return that string, and
                // Stop matches against it.
                if (this.id == null) this.id = Guid.NewGuid().ToString();
            }
            #endregion

            #region "Data Interface"
            /// <summary>
            /// Gets the ID.
            /// </summary>
            /// <value>The ID.</value>
            public string GetID { get { return id; } }

            /// <summary>
            /// Gets the take time.
            /// </summary>
            /// <value>The take time.</value>
            public float GetTakeTime { get { return takeTime; } }

            /// <summary>
            /// Take some time processing tween.
            /// This value is mandatory.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData TakeTime(float value)
            {
                // Required. If this is never called, ParameterCheck logs an error but processing
                // continues with takeTime 0, which TweenUpdate finishes on the first running
                // frame.
                takeTime = value;
                takeTimeChecked = true;
                return this;
            }
            private void takeTimeCheck()
            {
                // Only logs; it neither throws nor stops ImmediatelyProcess.
                if (!takeTimeChecked)
                    Debug.LogError("TakeTime Parameter It's not optional! In TweenData.cs Line 48.");
            }

            /// <summary>
            /// Gets the delay.
            /// </summary>
            /// <value>The delay.</value>
            public float GetDelay { get { return delay; } }

            /// <summary>
            /// Delay processing tween.
            /// This value is optional.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData Delay(float value)
            {
                // Optional. Without it delay stays 0, InspectorTween marks the tween Running at
                // once, and delayCheck logs a warning; negative values also start at once.
                // CompareToPrevTweens compares delays with exact float equality.
                delay = value;
                delayChecked = true;
                return this;
            }
            private void delayCheck()
            {
                if (!delayChecked)
                    Debug.LogWarning("Delay Parameter It's optional,You may need to use it! In TweenData.cs Line 61.");
            }

            /// <summary>
            /// Gets the ease type.
            /// </summary>
            /// <value>The ease type.</value>
            public EaseType GetEase { get { return ease; } }

            /// <summary>
            /// Ease Type select.
            /// This value is mandatory.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData Ease(EaseType value)
            {
                // Required by ParameterCheck, but default(EaseType) is Linear, so a tween that
                // never calls Ease still runs linearly after the error is logged.
                ease = value;
                easeChecked = true;
                return this;
            }
            private void easeCheck()
            {
                if (!easeChecked)
                    Debug.LogError("Ease Parameter It's not optional! In TweenData.cs Line 76.");
            }

            /// <summary>
            /// Gets the type of the position axis.
            /// </summary>
            /// <value>The type of the axis.</value>
            public AxisType GetPositionAxisType { get { return positionAxisType; } }
            /// <summary>
            /// Gets the type of the rotation axis.
            /// </summary>
            /// <value>The type of the axis.</value>
            public AxisType GetRotationAxisType { get { return rotationAxisType; } }


            /// <summary>
            /// Gets the type of the scale axis.
            /// </summary>
            /// <value>The type of the axis.</value>
            public AxisType GetScaleType { get { return scaleAxisType; } }

            /// <summary>
            /// Gets the color type.
            /// </summary>
            /// <value>The color type.</value>
            public ColorType GetColorType { get { return colorType; } }


            /// <summary>
            /// Value is Target.
            /// </summary>
            /// <returns>The is target.</returns>
            /// <param name="isTarget">If set to <c>true</c> is target.</param>
            public TweenData ValueIsTarget(bool isTarget)
            {
                // Switches targets between absolute values and offsets from the from values.
                // GetPositionTo applies a change at once, while rotation and scale targets keep
                // whatever this flag was when their setters ran.
                valueIsTarget = isTarget;
                return this;
            }

            /// <summary>
            /// Gets the value is target.
            /// </summary>
            /// <value>The value is target.</value>
            public bool GetValueIsTarget { get { return valueIsTarget; } }
            #endregion

            #region "General Property"
            /// <summary>
            /// Gets or sets the update action.
            /// </summary>
            /// <value>The update action.</value>
            public Action UpdateAction { get; set; }

            /// <summary>
            /// Gets or sets the target.
            /// </summary>  
            /// <value>The target.</value>
            public GameObject Target { get; set; }
            #endregion

            #region "Position"

            /// <summary>
            /// Every position, rotation and scale setter goes through here: it records the axis
            /// type, zeroes the components outside it, stores the result as raw input and derives
            /// the target. Example: AxisType.XZ with (5,7,9) stores (5,0,9), and relative to
            /// (1,1,1) the target is (6,1,10).
            /// </summary>
            private void TweenTo(ref Vector3 rawInputValue, ref Vector3 tweenFrom, ref Vector3 tweenTo, 
                ref AxisType axisTypeValue, Vector3 value, AxisType axisType)
            {
                axisTypeValue = axisType;
                // Every AxisType member has a case, so rawInputValue is assigned for any valid
                // axis.
                switch (axisType)
                {
                    case AxisType.X:
                        rawInputValue = new Vector3(value.x, 0f, 0f);
                        break;
                    case AxisType.Y:
                        rawInputValue = new Vector3(0f, value.y, 0f);
                        break;
                    case AxisType.Z:
                        rawInputValue = new Vector3(0f, 0f, value.z);
                        break;
                    case AxisType.XY:
                        rawInputValue = new Vector3(value.x, value.y, 0f);
                        break;
                    case AxisType.XZ:
                        rawInputValue = new Vector3(value.x, 0, value.z);
                        break;
                    case AxisType.YZ:
                        rawInputValue = new Vector3(0f, value.y, value.z);
                        break;
                    case AxisType.XYZ:
                        rawInputValue = value;
                        break;
                }
                // In absolute mode the zeroed components become absolute zeros. Starting from
                // (1,1,1), the same XZ input then ends at (5,0,9), so Y also moves, to 0.
                GetTweenTo(ref tweenFrom, ref tweenTo, ref rawInputValue);
            }

            /// <summary>
            /// Rebuilds one target from its raw input and current from value; Color and Alpha have
            /// no case and change nothing. Rotation and scale need this after their from value or
            /// valueIsTarget changes, because their getters do not rebuild.
            /// </summary>
            public void ResetTweenTo(TweenType tweenType)
            {
                switch (tweenType)
                {
                    case TweenType.Position:
                        GetTweenTo(ref positionFrom, ref positionTo, ref rawInputPosition);
                        break;
                    case TweenType.Rotation:
                        GetTweenTo(ref rotationFrom, ref rotationTo, ref rawInputRotation);
                        break;
                    case TweenType.Scale:
                        GetTweenTo(ref scaleFrom, ref scaleTo, ref rawInputScale);
                        break;
                }
            }

            /// <summary>
            /// Relative mode adds the raw input to the from value, and absolute mode uses the raw
            /// input unchanged. rawInputValue is only read here.
            /// </summary>
            private void GetTweenTo(ref Vector3 tweenFrom, ref Vector3 tweenTo, ref Vector3 rawInputValue)
            {
                if (valueIsTarget)
                    tweenTo = rawInputValue;
                else
                    tweenTo = tweenFrom + rawInputValue;
            }

            /// <summary>
            /// Adds a further offset to the raw input of one tween kind and rebuilds its target.
            /// Example: raw (2,0,0) on axis X merged with (0,3,0) gives raw (2,3,0) on axis XYZ.
            /// </summary>
            public void MergerTweenTo(Vector3 mergerValue, TweenType tweenType)
            {
                switch (tweenType)
                {
                    case TweenType.Position:
                        MergerTweenTo(ref rawInputPosition, ref positionAxisType, mergerValue, tweenType);
                        break;
                    case TweenType.Rotation:
                        MergerTweenTo(ref rawInputRotation, ref rotationAxisType, mergerValue, tweenType);
                        break;
                    case TweenType.Scale:
                        MergerTweenTo(ref rawInputScale, ref scaleAxisType, mergerValue, tweenType);
                        break;
                }
            }

            private void MergerTweenTo(ref Vector3 rawInputValue, ref AxisType axisTypeValue, Vector3 mergerValue, 
                TweenType tweenType)
            {
                rawInputValue = rawInputValue + mergerValue;
                ResetTweenTo(tweenType);
                // The axis becomes XYZ because the sum can hold values on every axis. It is set
                // after the rebuild, which does not matter because GetTweenTo ignores the axis
                // type.
                axisTypeValue = AxisType.XYZ;
            }

            /// <summary>
            /// Gets the position form.
            /// </summary>
            /// <value>The position form.</value>
            public Vector3 PositionFrom
            {
                get { return positionFrom; }
                // In relative mode a new value also moves the position target, because
                // GetPositionTo rebuilds from it on each read; UpdateOffset relies on this.
                set { positionFrom = value; }
            }

            /// <summary>
            /// Tweens to.
            /// </summary>
            /// <value>To.</value>
            public Vector3 GetPositionTo
            {
                get
                {
                    // The getter writes positionTo before returning it, so every read reflects the
                    // current positionFrom and valueIsTarget; TweenUpdate reads it every frame.
                    GetTweenTo(ref positionFrom, ref positionTo, ref rawInputPosition);
                    return positionTo;
                }
            }

            /// <summary>
            /// To processing position.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData PositionTo(AxisType axisType, Vector3 value)
            {
                // Relative targets are offsets from PositionFrom, which Let and
                // PositionTo(PositionToParam) take from transform.position, that is, in world
                // space.
                TweenTo(ref rawInputPosition, ref positionFrom, ref positionTo, ref positionAxisType, value, axisType);
                triggerPosition = true;
                return this;
            }

            public void UpdateOffset(Tween tween)
            {   
                // Called when a sibling has been stopped at the end of a delay. The new start is
                // where the sibling was snapped to, so motion continues without a jump. Target
                // must be set, since its position is read here.
                PositionFrom = Target.transform.position;
                // Refreshes only the component's inspector mirror; the runtime values come from
                // this data.
                UpdateTween (tween);
            }
            #endregion

            #region "Rotation"

            /// <summary>
            /// Gets the rotation axis.
            /// </summary>
            /// <value>The rotation axis.</value>
            public Vector3 RotationFrom
            {
                get { return rotationFrom; }
                // Unlike PositionFrom, changing this does not update GetRotationTo;
                // ResetTweenTo(TweenType.Rotation) rebuilds it.
                set { rotationFrom = value; }
            }

            /// <summary>
            /// Gets the rotation to.
            /// </summary>
            /// <value>The rotation to.</value>
            public Vector3 GetRotationTo { get { return rotationTo; } }

            /// <summary>
            /// To processing rotation.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData RotationTo(float value, AxisType type)
            {
                rotationAxisType = type;
                // Each handled axis forwards the scalar to the matching per-axis setter, which
                // places it in that single component and stores the axis type again.
                switch (type)
                {
                    case AxisType.X:
                        RotationXTo(value);
                        break;
                    case AxisType.Y:
                        RotationYTo(value);
                        break;
                    case AxisType.Z:
                        RotationZTo(value);
                        break;
                }
                triggerRotation = true;
                return this;
            }

            /// <summary>
            /// To processing rotation.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData RotationTo(Vector3 value)
            {
                // Uses all three components: RotationTo(new Vector3(0, 45, 0)) from (10,0,0) aims
                // at (10,45,0) in relative mode.
                TweenTo(ref rawInputRotation, ref rotationFrom, ref rotationTo,
                    ref rotationAxisType, value, AxisType.XYZ);
                triggerRotation = true;
                return this;
            }

            /// <summary>
            /// To processing rotation for x.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData RotationXTo(float value)
            {
                // Masks to X. In relative mode the other two angles keep their from values; in
                // absolute mode they head to 0.
                TweenTo(ref rawInputRotation, ref rotationFrom, ref rotationTo, 
                    ref rotationAxisType, new Vector3(value, 0f, 0f), AxisType.X);
                triggerRotation = true;
                return this;
            }

            /// <summary>
            /// To processing rotation for Y.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData RotationYTo(float value)
            {
                // Same as RotationXTo, applied to the Y component.
                TweenTo(ref rawInputRotation, ref rotationFrom, ref rotationTo,
                    ref rotationAxisType, new Vector3(0f, value, 0f), AxisType.Y);
                triggerRotation = true;
                return this;
            }

            /// <summary>
            /// To processing rotation for Z.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData RotationZTo(float value)
            {
                // Same as RotationXTo, applied to the Z component.
                TweenTo(ref rawInputRotation, ref rotationFrom, ref rotationTo,
                    ref rotationAxisType, new Vector3(0f, 0f, value), AxisType.Z);
                triggerRotation = true;
                return this;
            }

            #endregion

            #region "Scale"

            /// <summary>
            /// Gets the scale form.
            /// </summary>
            /// <value>The scale form.</value>
            public Vector3 ScaleFrom
            {
                get { return scaleFrom; }
                // As with RotationFrom, GetScaleTo is not rebuilt when this changes;
                // ResetTweenTo(TweenType.Scale) rebuilds it.
                set { scaleFrom = value; }
            }

            /// <summary>
            /// Gets the scale to.
            /// </summary>
            /// <value>The scale to.</value>
            public Vector3 GetScaleTo { get { return scaleTo; } }

            /// <summary>
            /// To processing Scale.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData ScaleTo(Vector3 value)
            {
                // Relative mode adds to the from scale, so ScaleTo((1,1,1)) on an object of unit
                // scale aims at (2,2,2). ValueIsTarget(true) called beforehand makes it an
                // absolute size.
                TweenTo(ref rawInputScale, ref scaleFrom, ref scaleTo,
                    ref scaleAxisType, value, AxisType.XYZ);
                triggerScale = true;
                return this;
            }

            /// <summary>
            /// To processing Scale for x.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData ScaleXTo(float value)
            {
                // Masks to X. In absolute mode the Y and Z targets are 0; in relative mode they
                // keep the from scale.
                TweenTo(ref rawInputScale, ref scaleFrom, ref scaleTo,
                    ref scaleAxisType, new Vector3(value, 0f, 0f), AxisType.X);
                triggerScale = true;
                return this;
            }

            /// <summary>
            /// To processing Scale for Y.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData ScaleYTo(float value)
            {
                // Same as ScaleXTo, applied to the Y component.
                TweenTo(ref rawInputScale, ref scaleFrom, ref scaleTo,
                    ref scaleAxisType, new Vector3(0f, value, 0f), AxisType.Y);
                triggerScale = true;
                return this;
            }

            /// <summary>
            /// To processing Scale for Z.
            /// </summary>
            /// <param name="value">Value.</param>
            public TweenData ScaleZTo(float value)
            {
                // Same as ScaleXTo, applied to the Z component.
                TweenTo(ref rawInputScale, ref scaleFrom, ref scaleTo, 
                    ref scaleAxisType, new Vector3(0f, 0f, value), AxisType.Z);
                triggerScale = true;
                return this;
            }

            #endregion

            #region "Color"

            /// <summary>
            /// Gets or sets the color form.
            /// </summary>
            /// <value>The color form.</value>
            public Color ColorFrom { get; set; }

            /// <summary>
            /// Gets the color to.
            /// </summary>
            /// <value>To.</value>
            public Color ColorTo { get { return colorTo; } }


            #endregion

            #region "Main Interface"

            /// <summary>
            /// Gets the tweens.
            /// </summary>
            /// <value>The tweens.</value>
            public TweenList Tweens
            {
                // Finds or adds the TweenList on Target the first time and caches it in this data,
                // so Target must be set before the first access. All data started on one object
                // end up sharing that one component.
                get
                {
                    if (tweenList != null) return tweenList;
                    tweenList = Target.GetComponent<TweenList>();
                    if (tweenList == null)
                    {
                        tweenList = Target.AddComponent<TweenList>();
                    }
                    return tweenList;
                }
            }

            /// <summary>
            /// Laters processing for this tween.
            /// </summary>
            public string LaterProcess()
            {
                // Only queues. No checks run and no component is added until Launch calls
                // ImmediatelyProcess on this data, and Stop searches started components only.
                Tweens.DataList.Add(this);
                return GetID;
            }

            /// <summary>
            /// Immediatelies the process.
            /// </summary>
            public string ImmediatelyProcess()
            {
                // ParameterCheck only logs, so a tween with missing settings still starts.
                ParameterCheck();
                var tweens = Tweens;
                // Each start adds a new component even when the object already has tweens, and the
                // list keeps them in start order.
                var tween = Target.AddComponent<Tween>();
                // Must happen before CompareToPrevTweens, which uses this component's index as its
                // loop bound, so that only tweens started earlier are compared.
                tweens.Tweens.Add(tween);
                // CompareToPrevTweens and MergeTween read currentTween.data, so this link must
                // exist before they run.
                tween.data = this;
                InspectorTween(tween);
                CompareToPrevTweens(tween);
                // Assigned last, so Update stays idle until the component is set up and merged.
                this.UpdateAction = tween.TweenUpdate;
                return GetID;
            }

            /// <summary>
            /// Copies settings into the component's inspector fields. The State set here drives
            /// runtime behaviour; the other fields are display only.
            /// </summary>
            public void InspectorTween(Tween tween)
            {
                tween.ID = GetID;
                // A positive delay starts as Waiting, and 0 or a negative delay starts as Running.
                // CompareToPrevTweens treats both states as active.
                tween.State = (GetDelay <= 0) ? StateType.Running : StateType.Waiting;
                tween.Delay = GetDelay;
                tween.TakeTime = GetTakeTime;
                tween.PositionAxis = GetPositionAxisType;
                // Reading GetPositionTo here also rebuilds positionTo.
                tween.Position = GetPositionTo;
                tween.Rotation = GetRotationTo;
                tween.Scale = GetScaleTo;
            }

            /// <summary>
            /// Refreshes only the target mirrors; ID, State and the time fields keep the values
            /// InspectorTween gave them.
            /// </summary>
            public void UpdateTween(Tween tween)
            {
                tween.PositionAxis = GetPositionAxisType;
                tween.Position = GetPositionTo;
                tween.Rotation = GetRotationTo;
                tween.Scale = GetScaleTo;
            }

            /// <summary>
            /// Compares to previous tweens.
            /// 1、相同轴  相同时间 相同延迟 覆盖并终止前面的 Overriden
            /// 2、相同轴  不同时间 相同延迟 覆盖并终止前面的
            /// 3、相同轴 相同时间 不同延迟 
            /// 
            /// 4、不同轴  相同时间  相同延迟 终止前面的 合并到一个
            /// 5、不同轴  相同时间  不同延迟 
            /// 6、不同轴  不同时间  相同延迟 覆盖并终止前面的
            /// 7、不同轴  不同时间  不同延迟
            /// </summary>
            /// <param name="currentTween">Tween.</param>
            private void CompareToPrevTweens(Tween currentTween)
            {
                // IndexOf is evaluated on every pass, but nothing inside the loop changes the
                // list, so the bound stays the index of currentTween.
                for (int i = 0; i < Tweens.Tweens.IndexOf(currentTween); i++)
                {
                    // Only the position axis type, the delay and the take time are compared,
                    // whatever the tweens move. Rotation- or scale-only data keep the default XYZ
                    // position axis, so two of them with equal delays count as the same axis.
                    var prevTween = Tweens.Tweens[i];
                    // Tweens that are already overridden, completed or stopped are skipped, so they
                    // cannot be overridden or merged again.
                    if (prevTween.State != StateType.Overriden && prevTween.State != StateType.Completed &&
                        prevTween.State != StateType.Stoped)
                    {

                        // Same-axis pairs with different delays get no action here; they are
                        // settled in TweenUpdate when the later delay ends and Running siblings
                        // are stopped.
                        Debug.Log("PrevID : " + prevTween.ID);
                        //Position
                        if (currentTween.data.GetPositionAxisType == prevTween.data.GetPositionAxisType)
                        {
                            //相同轴  相同时间 相同延迟 覆盖并终止前面的 Overriden
                            //Same axis same time same delay
                            if (currentTween.data.GetDelay == prevTween.data.GetDelay)
                            {
                                //c1
                                TweenThreadProcess (prevTween, currentTween, TweenThreadType.SameAxisSameDelay);
                            }
                        }
                        else
                        {
                            //不同轴  相同时间  相同延迟 终止前面的 合并到一个
                            if (currentTween.data.GetDelay == prevTween.data.GetDelay)
                            {
                                //d2
                                if (currentTween.data.GetTakeTime == prevTween.data.GetTakeTime)
                                {
                                    // Same delay, different axes and equal take time: the earlier
                                    // tween is overridden and its axes are folded into this one by
                                    // MergeTween, so its motion is kept. Example: an earlier X
                                    // offset of 3 and this Y offset of 5 become one XY offset
                                    // (3,5,0).
                                    TweenThreadProcess (prevTween, currentTween, TweenThreadType.DifferentAxisSameTakeTimeSameDelay);
                                }
                            }

                            //不同轴  不同时间  相同延迟 覆盖并终止前面的
                            if (currentTween.data.GetDelay == prevTween.data.GetDelay)
                            {
                                //d4
                                if (currentTween.data.GetTakeTime != prevTween.data.GetTakeTime)
                                {
                                    // Same delay, different axes and different take time: the
                                    // earlier tween is overridden without merging and stops where
                                    // it is.
                                    TweenThreadProcess (prevTween, currentTween, TweenThreadType.DifferentAxisDifferentTakeTimeSameDelay);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Maps a clash type to its action; the other TweenThreadType members have no case and
            /// do nothing.
            /// </summary>
            private void TweenThreadProcess(Tween prevTween, Tween currentTween, TweenThreadType type)
            {
                switch (type)
                {

                    case TweenThreadType.SameAxisSameDelay:
                        // Overriding works through state only. The component stays in the list and
                        // on the object, and TweenUpdate returns at once for it from then on.
                        prevTween.State = StateType.Overriden;
                        break;
                    //常规
                    case TweenThreadType.DifferentAxisSameTakeTimeSameDelay:
                        prevTween.State = StateType.Overriden;
                        // The earlier tween is overridden first; MergeTween reads only its raw
                        // input and axis type, not its state.
                        MergeTween(prevTween, currentTween);
                        break;
                    case TweenThreadType.DifferentAxisDifferentTakeTimeSameDelay:
                        prevTween.State = StateType.Overriden;
                        break;
                }
            }

            /// <summary>
            /// Combines the two position inputs into currentTween. Axes only the earlier tween used
            /// take its raw values, axes the current tween uses keep its own, and the axis type
            /// becomes the union, so an earlier XZ with a current Y gives XYZ. Raw values are
            /// combined, not targets, so in relative mode the earlier offsets apply from the
            /// current tween's PositionFrom.
            /// </summary>
            private void MergeTween(Tween prevTween, Tween currentTween)
            {

                // The outer switch tests the earlier tween's axis and the inner switch the current
                // one's. Equal pairs such as X with X keep the current input, and the only caller
                // never reaches them because it merges different axes only.
                switch (prevTween.data.GetPositionAxisType)
                {
                    /// X * ? Prev Tween Axis
                    case AxisType.X:
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// X * X
                            case AxisType.X:
                                // Rebuilding the vector from its own components leaves it
                                // unchanged; this case only restates the axis type.
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.X;
                                break;
                            /// X * Y
                            case AxisType.Y:
                                // Example: earlier raw (3,0,0) on X and current raw (0,5,0) on Y
                                // give (3,5,0) on XY.
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// X * Z
                            case AxisType.Z:
                                // The current Z input keeps its own y, which is 0 after masking,
                                // so the result is (earlier x, 0, current z) on XZ.
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// X * XY
                            case AxisType.XY:
                                // The current axes already cover X, so the earlier input adds
                                // nothing.
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// X * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// X * YZ
                            case AxisType.YZ:
                                // X joins YZ to give XYZ.
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// X * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// Y * ? Prev Tween Axis
                    case AxisType.Y:
                        // When the earlier axis is Y, a current input lacking y gains the earlier
                        // y component; one that already has y is left as it is.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// Y * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// Y * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.Y;
                                break;
                            /// Y * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// Y * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// Y * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// Y * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// Y * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// Z * ? Prev Tween Axis
                    case AxisType.Z:
                        // When the earlier axis is Z, the earlier z component is added only where
                        // the current axes lack z.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// Z * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// Z * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// Z * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.Z;
                                break;
                            /// Z * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// Z * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// Z * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// Z * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// XY * ? Prev Tween Axis
                    case AxisType.XY:
                        // When the earlier axis is XY, the current input gains whichever of x and
                        // y it lacks; a current Z yields (earlier x, earlier y, current z) on XYZ.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// XY * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// XY * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// XY * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XY * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XY;
                                break;
                            /// XY * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XY * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XY * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// XZ * ? Prev Tween Axis
                    case AxisType.XZ:
                        // When the earlier axis is XZ, the current input gains whichever of x and
                        // z it lacks; a current Y takes both and becomes XYZ.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// XZ * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// XZ * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XZ * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// XZ * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XZ * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XZ;
                                break;
                            /// XZ * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XZ * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// YZ * ? Prev Tween Axis
                    case AxisType.YZ:
                        // When the earlier axis is YZ, the current input gains whichever of y and
                        // z it lacks; a current X takes both and becomes XYZ.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// YZ * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// YZ * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// YZ * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// YZ * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// YZ * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// YZ * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.YZ;
                                break;
                            /// YZ * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                    /// XYZ * ? Prev Tween Axis
                    case AxisType.XYZ:
                        // When the earlier axis is XYZ, every result is XYZ: the current axes keep
                        // their values and the remaining components come from the earlier input.
                        switch (currentTween.data.GetPositionAxisType)
                        {
                            /// XYZ * X
                            case AxisType.X:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * Y
                            case AxisType.Y:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * Z
                            case AxisType.Z:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * XY
                            case AxisType.XY:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, prevTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * XZ
                            case AxisType.XZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    prevTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * YZ
                            case AxisType.YZ:
                                currentTween.data.rawInputPosition = new Vector3(prevTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                            /// XYZ * XYZ
                            case AxisType.XYZ:
                                currentTween.data.rawInputPosition = new Vector3(currentTween.data.rawInputPosition.x,
                                    currentTween.data.rawInputPosition.y, currentTween.data.rawInputPosition.z);
                                currentTween.data.positionAxisType = AxisType.XYZ;
                                break;
                        }
                        break;
                }
                // The merge wrote rawInputPosition and positionAxisType directly, so the target is
                // rebuilt through GetPositionTo and copied into the inspector mirror.
                currentTween.Position = currentTween.data.GetPositionTo;
            }

            /// <summary>
            /// Runs in the same order as the log output, take time, delay, then ease. Take time and
            /// ease log errors, delay logs a warning, and none of them aborts the start.
            /// </summary>
            private void ParameterCheck()
            {
                takeTimeCheck();
                delayCheck();
                easeCheck();
            }
            #endregion
        }
        #endregion

        #region "Excusive Type"
        /// <summary>
        /// Life cycle used by TweenUpdate and the sibling checks: Waiting until the delay ends,
        /// then Running, then Completed. CompareToPrevTweens can move a Waiting or Running tween to
        /// Overriden, and the end of a sibling's delay can move a Running one to Stoped.
        /// </summary>
        public enum StateType
        {
            /// <summary>
            /// Waiting for tween current as Delay is > 0.
            /// </summary>
            Waiting,
            /// <summary>
            /// Tween Running.
            /// </summary>
            Running,
            /// <summary>
            /// This is an interrupted process.
            /// </summary>
            Overriden,
            /// <summary>
            /// Tween Completed.
            /// </summary>
            Completed,
            /// <summary>
            /// Tween Stoped
            /// </summary>
            Stoped,
        }

        /// <summary>
        /// Selects which target ResetTweenTo and MergerTweenTo rebuild; Color and Alpha have no
        /// case there.
        /// </summary>
        public enum TweenType
        {
            Position,
            Scale,
            Rotation,
            Color,
            Alpha
        }

        /// <summary>
        /// Names the clash cases between two tweens on one object. CompareToPrevTweens only
        /// produces SameAxisSameDelay, DifferentAxisSameTakeTimeSameDelay and
        /// DifferentAxisDifferentTakeTimeSameDelay.
        /// </summary>
        public enum TweenThreadType
        {
            SameAxisSameDelay,
            SameAxisSameTakeTimeDifferentDelay,
            SameAxisDifferentTakeTimeDifferentDelay,
            DifferentAxisSameTakeTimeSameDelay,
            DifferentAxisSameTakeTimeDifferentDelay,
            DifferentAxisDifferentTakeTimeSameDelay,
            DifferentAxisDifferentTakeTimeDifferentDelay,
        }

        /// <summary>
        /// Component mask that TweenTo uses to zero the unselected parts of an input and that
        /// MergeTween uses for the union of two inputs. X is the first member, so default(AxisType)
        /// and an unset PositionToParam.Axis both mean X.
        /// </summary>
        public enum AxisType
        {
            X,
            Y,
            Z,
            XY,
            XZ,
            YZ,
            XYZ,
        }

        /// <summary>
        /// Held in colorType with Mix as its default and exposed through GetColorType.
        /// </summary>
        public enum ColorType
        {
            R,
            G,
            B,
            A,
            Mix,
        }

        /// <summary>
        /// The explicit values matter: Linear is 0, so data that never calls Ease interpolates
        /// linearly.
        /// </summary>
        public enum EaseType
        {
            Linear = 0,
            EaseIn = 1,
            EaseOut = 2,
        }
        #endregion
    }
}
