/*
 * Estimates, with the main camera, how many screen pixels one world unit spans along each axis at
 * an object's position, ignoring its scale.
 */
using UnityEngine;

namespace SuperLibrary.ToolKit.Unity {
    public class Utils {
        public static Vector3 GetPixelSize(GameObject obj) {
            Vector3 objectSize = new Vector3();
            // Projects points half a unit either side of the position; if they land at screen x
            // 300 and 340, width is 40.
            Vector3 screenPos = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.left * 0.5f);
            Vector3 scaleRight = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.right * 0.5f);
            objectSize.x = (scaleRight - screenPos).x;
            screenPos = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.down * 0.5f);
            Vector3 scaleTop = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.up * 0.5f);
            objectSize.y = (scaleTop - screenPos).y;
            screenPos = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.back * 0.5f);
            Vector3 scaleFront = Camera.main.WorldToScreenPoint(obj.transform.position + Vector3.forward * 0.5f);
            // The z result is a difference in camera distance, in world units rather than pixels.
            objectSize.z = (scaleFront - screenPos).z;
            return objectSize;
        }
    }
}
