// Stand-in for the Unity engine's objects: GameObject, its components and the behaviours that
// scripts derive from. Engine.cs runs their messages.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Destroy takes effect at once here and ignores a component passed to it. Unity destroys
        /// after the current Update loop and removes a destroyed component from its object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                Engine.Destroy(gameObject);
            }
        }

        /// <summary>
        /// A component passed here throws InvalidCastException; Unity instead keeps that
        /// component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Refresh();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; Engine.Refresh(); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, live, started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = this, body = routine });
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));
        }

        public void Invoke(string methodName, float time)
        {
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, at = Engine.clock + time });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.timers.RemoveAll(t => t.owner == this && t.method == methodName);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field here that does not follow a parent; Unity's position is in world space and
        /// moves with the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // A transform is never its own parent.
                if (value == this)
                {
                    return;
                }
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public Transform Find(string childName)
        {
            return children.Find(c => c.gameObject.name == childName);
        }

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation.eulerAngles = rotation.eulerAngles + eulers;
        }

        // Each object here turns about one axis, so the angles add up; the position turns about
        // the point.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Vector3 offset = position - point;
            double a = angle * System.Math.PI / 180, cos = System.Math.Cos(a), sin = System.Math.Sin(a);
            Vector3 cross = new Vector3(axis.y * offset.z - axis.z * offset.y, axis.z * offset.x - axis.x * offset.z, axis.x * offset.y - axis.y * offset.x);
            float dot = axis.x * offset.x + axis.y * offset.y + axis.z * offset.z;
            position = point + offset * (float)cos + cross * (float)sin + axis * (float)(dot * (1 - cos));
            rotation.eulerAngles = rotation.eulerAngles + axis * angle;
        }
    }
}
