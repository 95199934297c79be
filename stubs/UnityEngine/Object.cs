// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and behaviours.
// Unity itself can't be had here; this keeps the members the scripts call and the behaviour they
// rely on, and nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        // A destroyed object, and every component of a destroyed game object, equals null.
        internal virtual bool Alive { get { return !destroyed; } }

        static bool IsNull(Object o) { return (object)o == null || !o.Alive; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be cloned: passing a component throws an InvalidCastException,
            // whereas Unity clones that component's game object and returns the copied component.
            GameObject clone = Engine.Clone((GameObject)original, null);
            clone.name = original.name + "(Clone)";
            Engine.AwakeTree(clone);
            return clone;
        }

        // The object goes at the end of the frame, with its children.
        public static void Destroy(Object obj)
        {
            // Only a game object is destroyed here: a component passed in stays attached, unlike
            // Unity, which removes it. No OnDestroy message is ever sent.
            GameObject go = obj as GameObject;
            if (go != null) Engine.MarkDestroy(go);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.Objects)
            {
                Component c = go.Alive && go.activeInHierarchy ? go.GetComponentOfType(type) : null;
                if (c != null) return c;
            }
            return null;
        }

        /// <summary>
        /// Empty: there is no scene change in this stub for an object to survive.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool inScene;
        internal bool markedForDestroy;
        readonly Transform tf;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool scene)
        {
            this.name = name;
            tf = (Transform)Attach(typeof(Transform));
            inScene = scene;
            if (scene) Engine.Objects.Add(this);
        }

        public Transform transform { get { return tf; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // No OnEnable or OnDisable is sent, since Bind looks up neither message; Unity sends
            // both when the object's active state changes.
            active = value;
            if (value) Engine.AwakeTree(this);
        }

        public T GetComponent<T>() where T : class { return GetComponentOfType(typeof(T)) as T; }

        // The object itself and its active descendants, depth first.
        public T[] GetComponentsInChildren<T>() where T : class
        {
            List<T> found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, List<T> found) where T : class
        {
            if (!go.active) return;
            foreach (Component c in go.components)
                if (c is T) found.Add(c as T);
            foreach (Transform child in go.transform.children.ToArray())
                Collect(child.gameObject, found);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = Attach(type);
            if (inScene && activeInHierarchy) Engine.AwakeTree(this);
            return c;
        }

        // Adds a component without waking it, with the components it requires.
        internal Component Attach(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponentOfType(r.type) == null) Attach(r.type);
            Component c = (Component)Activator.CreateInstance(type);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1 && f.GetValue(c) == null)
                        f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            return c;
        }

        internal Component GetComponentOfType(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public static GameObject Find(string name) { return Find(name, typeof(Transform)); }

        // The newest active object of that name, carrying that component, that is not going to
        // be destroyed.
        internal static GameObject Find(string name, Type component)
        {
            for (int i = Engine.Objects.Count - 1; i >= 0; i--)
            {
                GameObject go = Engine.Objects[i];
                // Unity's Find still returns an object whose Destroy is pending until the frame
                // ends; this one skips it at once.
                if (go.name == name && go.Alive && !go.markedForDestroy && go.activeInHierarchy && go.GetComponentOfType(component) != null) return go;
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
        public override string name { get { return go.name; } set { go.name = value; } }
        internal override bool Alive { get { return go != null && go.Alive; } }

        public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }

        // Copies the state a clone keeps from its original.
        internal virtual void CopyFrom(Component original) { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal Action awake, start, update, lateUpdate, applicationQuit;

        internal void Bind()
        {
            awake = Message("Awake"); start = Message("Start"); update = Message("Update");
            lateUpdate = Message("LateUpdate"); applicationQuit = Message("OnApplicationQuit");
        }

        Action Message(string method)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) return (Action)Delegate.CreateDelegate(typeof(Action), this, m);
            }
            return null;
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = this, routine = routine };
            if (routine.MoveNext()) Engine.Coroutines.Add(co);
            return co;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTf;

        public Vector3 localPosition = new Vector3(0, 0, 0);
        public Quaternion localRotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Positions add up through the parents; the scripts rotate and scale only leaf sprites and
        // shot roots, so rotation and scale are kept but do not move the children.
        public Vector3 position
        {
            get { return parentTf == null ? localPosition : Vector3.Offset(parentTf.position, localPosition, 1); }
            set { localPosition = parentTf == null ? value : Vector3.Offset(value, parentTf.position, -1); }
        }

        // Reparenting keeps the world position, as in Unity.
        public Transform parent
        {
            get { return parentTf; }
            set
            {
                Vector3 world = position;
                if (parentTf != null) parentTf.children.Remove(this);
                parentTf = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        /// <summary>
        /// Adds the offset straight to localPosition and ignores rotation, whereas Unity's
        /// Translate moves along the object's own axes by default.
        /// </summary>
        public void Translate(float x, float y, float z) { localPosition = Vector3.Offset(localPosition, new Vector3(x, y, z), 1); }

        /// <summary>
        /// relativeTo is ignored and the Euler angles are simply added, whereas Unity rotates about
        /// local or world axes as relativeTo says.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo) { localRotation = Quaternion.Euler(Vector3.Offset(localRotation.eulerAngles, eulers, 1)); }

        internal override void CopyFrom(Component original)
        {
            Transform t = (Transform)original;
            localPosition = t.localPosition; localRotation = t.localRotation; localScale = t.localScale;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;

        internal override void CopyFrom(Component original) { enabled = ((Renderer)original).enabled; }
    }
}
