// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour): not the engine, only the members this project and its start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int count;
        internal int id = ++count;
        internal bool destroyed;
        public string name;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => id;

        /// <summary>Copies the object with its components, their field values and its children;
        /// references inside the copied hierarchy point at the copy, as in Unity.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            // Always cast to GameObject, so passing a component throws here; Unity clones the
            // component's object and returns the copied component.
            var copy = Copy(((GameObject)(Object)original).transform, map);
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object o && map.TryGetValue(o, out var mapped))
                            field.SetValue(component, mapped);
                        else if (field.GetValue(component) is Object[] array)
                        {
                            var remapped = (Object[])array.Clone();
                            for (var i = 0; i < array.Length; i++)
                                if (array[i] != null && map.TryGetValue(array[i], out var m)) remapped[i] = m;
                            field.SetValue(component, remapped);
                        }
                    }
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Wake(copy);
            return (T)(Object)copy;
        }

        static GameObject Copy(Transform original, Dictionary<Object, Object> map)
        {
            var source = original.gameObject;
            var copy = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            copy.transform.position = original.position;
            copy.transform.rotation = original.rotation;
            map[source] = copy;
            map[original] = copy.transform;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                // Every field is copied, private and non-serialized ones too, and arrays other
                // than Object arrays stay shared; Unity's copy carries only serialized fields.
                var clone = (Component)component.MemberwiseClone();
                clone.id = ++count;
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (var child in original.children)
                Copy(child, map).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>
        /// Only GameObjects are destroyed, at once; a component passed is ignored. Unity removes a
        /// component too, and delays destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is GameObject go) || !go) return;
            // Killed first, so SetParent leaves it out of the scene's roots.
            go.Kill();
            go.transform.SetParent(null);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Sends only Awake; Unity also calls OnEnable and OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.Wake(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);

        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Active().FirstOrDefault(g => g.tag == tag);

        internal void Kill()
        {
            destroyed = true;
            foreach (var component in components) component.destroyed = true;
            foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the method by name after time seconds of game time, then every
        /// repeatRate seconds; nothing runs while the time scale is 0.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { behaviour = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }
    }

    public class Transform : Component
    {
        Vector3 _position;
        /// <summary>
        /// A plain field: setting it neither turns nor moves the children, unlike Unity.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        /// <summary>The world position; children move with it.</summary>
        public Vector3 position
        {
            get => _position;
            set
            {
                var delta = value - _position;
                _position = value;
                foreach (var child in children) child.position += delta;
            }
        }

        /// <summary>Keeps the world position, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            if (parent != null) parent.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parent = newParent;
            if (parent != null) parent.children.Add(this);
            else if (!gameObject.destroyed) Engine.roots.Add(gameObject);
        }
    }
}
