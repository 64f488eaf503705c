/*
 * Describes a sampling object's interval, elapsed and duration times, plus callbacks for interval,
 * duration and ongoing use.
 */
using System;

namespace SuperLibrary.ToolKit.Unity
{
    public interface ISampling {
        float IntervalTime { get; set; }
        float IntervalElapsedTime { get; set; }
        float DurationTime { get; set; }

        Action IntervalAction {get;set;}
        Action AlwaysAction {get;set;}
        Action DurationAction{get;set;}
    }
}
