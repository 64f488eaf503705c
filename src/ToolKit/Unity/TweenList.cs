/*
 * A component holding two public lists, one of Tween objects and one of Tween.TweenData entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SuperLibrary.ToolKit.Unity
{
    public class TweenList : MonoBehaviour
    {
        public List<Tween> Tweens = new List<Tween>();

        public List<Tween.TweenData> DataList = new List<Tween.TweenData>();
    }
}
