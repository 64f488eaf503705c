// Stand-in for the Unity engine, not the engine: the scene's objects and components that the library
// calls, kept in one static scene that EngineLoop runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Carried out at the end of the frame; a GameObject takes its components with it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) pendingDestroy.Add(obj);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            tag = "Untagged";
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public string tag { get; set; }

        public Transform transform { get; private set; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(obj => obj.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;

        public static Camera main
        {
            get
            {
                return GameObject.scene.Where(obj => obj.tag == "MainCamera")
                    .Select(obj => obj.GetComponent<Camera>()).FirstOrDefault(camera => camera != null);
            }
        }

        /// <summary>
        /// A perspective camera at its transform's position looking along +z; z is the depth in
        /// world units.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = position - transform.position;
            float focal = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
            return new Vector3(Screen.width / 2f + local.x / local.z * focal,
                Screen.height / 2f + local.y / local.z * focal, local.z);
        }
    }
}
