// Stand-in for Unity's object model (UnityEngine is the host and is not here): objects, the
// hierarchy, components, Instantiate and Destroy, behaving plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        private string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }

        internal virtual bool IsAlive => !destroyed;

        internal Object Clone() => (Object)MemberwiseClone();

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && o.IsAlive;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            // Destroy marks the object dead at once here, so it already tests false, while Unity
            // keeps it alive until after the current Update loop; OnDestroy is never called here.
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Transform t) t.gameObject.DestroyTree();
            else if (obj is Component c) { c.destroyed = true; c.gameObject?.components.Remove(c); }
            else if (!ReferenceEquals(obj, null)) obj.destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, true);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        /// <summary>A copy of the hierarchy: new components whose field initialisers have run take the
        /// original's serialized fields, with references inside the hierarchy pointing at the copies.</summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return (T)original.Clone();
            var map = new Dictionary<Object, Object>();
            // The copy keeps the source's name, whereas Unity names the root of a clone with
            // "(Clone)" appended.
            GameObject copy = source.CloneTree(map);
            foreach (var pair in map.ToList())
                if (pair.Value is Component c && !(c is Transform)) CopySerialized(pair.Key, c, map);
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            foreach (var c in copy.GetComponentsInChildren<Component>(true).ToList()) Engine.Added(c);
            return (T)map[original];
        }

        /// <summary>Unity serializes public fields that are not readonly, of serializable types.</summary>
        private static void CopySerialized(object from, object to, Dictionary<Object, Object> map)
        {
            // Only public fields are copied here; Unity also copies private fields marked
            // [SerializeField].
            for (Type type = from.GetType(); type != typeof(Component) && type != typeof(object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && Serializable(f.FieldType)) f.SetValue(to, Copy(f.GetValue(from), map));
        }

        private static bool Serializable(Type t) =>
            t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsArray ? Serializable(t.GetElementType())
                : t.IsGenericType ? t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0])
                : t.IsDefined(typeof(SerializableAttribute), false) && !typeof(UnityEventBase).IsAssignableFrom(t));

        private static object Copy(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null: case string _: case ValueType _: return value;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case Array array:
                    var copyArray = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++) copyArray.SetValue(Copy(array.GetValue(i), map), i);
                    return copyArray;
                case IList list:
                    var copyList = (IList)Activator.CreateInstance(list.GetType());
                    foreach (var e in list) copyList.Add(Copy(e, map));
                    return copyList;
                default:
                    var copy = Activator.CreateInstance(value.GetType(), true);
                    CopySerialized(value, copy, map);
                    return copy;
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new RectTransform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// SetActive here only flips the flag; Unity also calls OnEnable or OnDisable, and Awake on
        /// first activation.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(components.OfType<T>());
            foreach (var child in transform.children) child.gameObject.Collect(found, includeInactive);
        }

        /// <summary>Falsy at once; it leaves its parent at the end of the frame, as in Unity.</summary>
        internal void DestroyTree()
        {
            if (destroyed) return;
            Engine.removed.Add(transform);
            MarkDestroyed();
        }

        private void MarkDestroyed()
        {
            destroyed = true;
            foreach (var c in components) c.destroyed = true;
            foreach (var child in transform.children) child.gameObject.MarkDestroyed();
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name) { active = active };
            var from = (RectTransform)transform;
            var to = (RectTransform)copy.transform;
            to.localPosition = from.localPosition;
            to.localScale = from.localScale;
            to.localRotation = from.localRotation;
            to.sizeDelta = from.sizeDelta;
            map[this] = copy;
            map[from] = to;
            foreach (var c in components.Skip(1))
            {
                var copyComponent = (Component)Activator.CreateInstance(c.GetType(), true);
                copyComponent.gameObject = copy;
                copy.components.Add(copyComponent);
                map[c] = copyComponent;
            }
            foreach (var child in transform.children.ToList())
                child.gameObject.CloneTree(map).transform.SetParent(to, false);
            return copy;
        }

        internal bool IsAssetPart => isAsset || (transform.parent != null && transform.parent.gameObject.IsAssetPart);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool IsAlive => !destroyed && gameObject != null && !gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this);
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform _parent;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent { get => _parent; set => SetParent(value); }
        public int childCount => children.Count;

        public Vector3 position
        {
            // World position here is just the sum of local positions up the chain, ignoring the
            // parents' rotation and scale, which Unity applies.
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }

        public Vector3 eulerAngles
        {
            // Angles add componentwise here, where Unity composes the rotations as quaternions.
            get => _parent == null ? localEulerAngles : _parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = _parent == null ? value : value - _parent.eulerAngles;
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            _parent?.children.Remove(this);
            _parent = newParent;
            newParent?.children.Add(this);
            // Only position is kept when worldPositionStays is true; Unity also keeps world
            // rotation and scale.
            if (worldPositionStays) position = world;
        }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.children.FirstOrDefault(c => c.name == part);
                if (ReferenceEquals(current, null)) return null;
            }
            return current;
        }

        public Transform GetChild(int index) => children[index];
        public void SetAsFirstSibling() => SetSiblingIndex(0);

        public void SetSiblingIndex(int index)
        {
            if (_parent == null) return;
            _parent.children.Remove(this);
            _parent.children.Insert(Math.Clamp(index, 0, _parent.children.Count), this);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    /// <summary>Every object's transform is a RectTransform here; anchoredPosition is the local x and y.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPosition.x, localPosition.y);
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        /// <summary>
        /// The rect is centred on the origin here, as for a pivot of (0.5, 0.5); Unity's rect moves
        /// with the pivot.
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y);
    }
}
