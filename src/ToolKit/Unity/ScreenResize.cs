/*
 * Calls a static callback when the screen width or height changes. Setting OnResize to a non-null
 * value creates a GameObject named "ScreenSizeMonitor" carrying this component if none is found,
 * and its Update polls the size each frame. Setting OnResize to null destroys that object. The
 * stored size is static and shared by all instances.
 */
using System;
using UnityEngine;

namespace SuperLibrary.ToolKit.Unity
{
    public class ScreenResize : MonoBehaviour
    {
        private static Action onResize;
        private static Vector2 currentScreenSize;

        private void Start()
        {
            // Records the current size so later Update calls compare against it.
            currentScreenSize = new Vector2(Screen.width, Screen.height);
        }

        private void Update()
        {
            Monitoring();
        }

        public static Action OnResize
        {
            get { return onResize; }
            set
            {
                if (value != null)
                {
                    if (!GameObject.Find("ScreenSizeMonitor"))
                    {
                        GameObject screenSizeMonitor = new GameObject();
                        screenSizeMonitor.name = "ScreenSizeMonitor";
                        screenSizeMonitor.AddComponent<ScreenResize>();
                    }
                }
                else
                {
                    if (GameObject.Find("ScreenSizeMonitor"))
                    {
                        GameObject screenSizeMonitor = GameObject.Find("ScreenSizeMonitor");
                        Destroy(screenSizeMonitor.
                            GetComponent<ScreenResize>());
                        Destroy(screenSizeMonitor);
                    }
    
                }
                onResize = value;
                // Runs one check right after assignment, so the new callback is called at once if
                // the stored size differs. On the first assignment the stored size still holds the
                // default (0,0), so the callback fires unless the screen is zero-sized.
                Monitoring();
            }
        }
        private static void Monitoring()
        {
            if (OnResize != null)
            {
                if (currentScreenSize.x != Screen.width ||
                    currentScreenSize.y != Screen.height)
                {
                    currentScreenSize = new Vector2(Screen.width, Screen.height);
                    OnResize();
                }
            }
        }
    }
}
