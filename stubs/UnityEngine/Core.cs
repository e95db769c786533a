// Stand-in for the Unity engine, not Unity itself: Object, GameObject, Component, Behaviour and
// MonoBehaviour with Unity's names and signatures for the members the scripts call. EngineLoop
// runs their lifecycle, invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null and is false, as in Unity.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool aLive = a, bLive = b;
            return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        /// <summary>
        /// Only a GameObject can be copied here, because a component passed in fails the cast in
        /// Clone; Unity copies the component's whole GameObject and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original) { return EngineLoop.Clone(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return EngineLoop.Clone(original, position, rotation); }
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { EngineLoop.ScheduleDestroy(obj, t); }
        public static Object FindObjectOfType(Type type) { return EngineLoop.SceneComponents().FirstOrDefault(type.IsInstanceOfType); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        internal bool activeField = true;
        /// <summary>
        /// Any string can be set as the tag here, and a tag no object has finds nothing; Unity
        /// throws when a tag is not defined in its tag list, both on setting it and in FindWithTag.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineLoop.objects.Add(this);
        }

        internal bool InScene { get { return !destroyed && !transform.root.gameObject.prefab; } }
        public bool activeSelf { get { return activeField; } }
        public bool activeInHierarchy { get { return activeField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            if (activeField == value) return;
            activeField = value;
            EngineLoop.Refresh(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            // The component is created by reflection, and components named in a RequireComponent
            // attribute are not added, unlike in Unity, which adds them first.
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            EngineLoop.RefreshComponent(c);
            return c;
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        // The object itself first, then its active children, depth first.
        public T GetComponentInChildren<T>() { return (T)(object)InChildren(typeof(T), this); }
        static Component InChildren(Type type, GameObject go)
        {
            var found = go.GetComponent(type);
            foreach (var child in go.transform.children.ToArray())
                if (found == null && child.gameObject.activeSelf) found = InChildren(type, child.gameObject);
            return found;
        }

        // Calls the method of that name on every component of this object, private ones too.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is skipped silently here, while Unity's default
            // options log an error when nothing receives the message.
            foreach (var c in components.ToArray()) EngineLoop.Call(c, methodName, value);
        }

        static IEnumerable<GameObject> Tagged(string tag)
        {
            return EngineLoop.objects.ToArray().Where(o => o.InScene && o.activeInHierarchy && o.tag == tag);
        }
        public static GameObject FindWithTag(string tag) { return Tagged(tag).FirstOrDefault(); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Tagged(tag).ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        internal bool awoken, started, live;
        bool enabledField = true;
        public bool enabled
        {
            get { return enabledField; }
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (gameObject != null) EngineLoop.RefreshComponent(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { EngineLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { EngineLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)EngineLoop.Method(GetType(), methodName).Invoke(this, null));
        }
        public static void print(object message) { Debug.Log(message); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { }
    public class AsyncOperation : YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }
}
