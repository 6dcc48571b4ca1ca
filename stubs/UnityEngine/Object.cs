// Stand-in for the Unity engine (UnityEngine): objects, components, behaviours and transforms.
// A plain stand-in that lets the game's scripts run; Engine plays the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>Copies a GameObject with its children and components, named "name(Clone)".</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            // Only a GameObject can be copied here; any other Object throws on this cast, while
            // Unity also clones components and assets.
            GameObject copy = Copy((GameObject)original, map, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in map.Values.OfType<Component>())
            {
                for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object inner && map.TryGetValue(inner, out Object innerCopy))
                            field.SetValue(component, innerCopy);
                    }
                }
            }
            return copy;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                // A shallow copy: apart from the coroutine list, a list or dictionary field is
                // shared with the original, where Unity copies serialized fields.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                    behaviour.coroutines = new List<Coroutine>();
                }
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, map, copy.transform);
            return copy;
        }

        /// <summary>The object and its children leave the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // A component passed here stays in place, while Unity removes it.
            if (obj is GameObject gameObject)
                Engine.toDestroy.Add(gameObject);
        }

        static bool IsNull(Object obj)
        {
            return obj is null || obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj ? this == obj : other is null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public AudioSource audio => GetComponent<AudioSource>();

        public Animation animation => GetComponent<Animation>();

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable is sent, and coroutines pause and
            // then resume, while Unity stops them when an object is deactivated.
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is sent, unlike Unity, so a behaviour's first message is Start.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // The local position is kept, so the world position moves, while Unity's parent
                // setter keeps the world position.
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>The world position: the parent's position plus localPosition.</summary>
        public Vector3 position
        {
            // The parent's rotation and scale are not applied, unlike Unity.
            get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs the IEnumerator method of that name up to its first yield at once.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, new object[0]);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            return StartCoroutine(methodName, new[] { value });
        }

        Coroutine StartCoroutine(string methodName, object[] arguments)
        {
            MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == methodName && m.ReturnType == typeof(IEnumerator) && m.GetParameters().Length == arguments.Length);
            return Begin(new Coroutine(methodName, (IEnumerator)method.Invoke(this, arguments)));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Begin(new Coroutine(null, routine));
        }

        Coroutine Begin(Coroutine coroutine)
        {
            coroutines.Add(coroutine);
            coroutine.Step(this);
            return coroutine;
        }

        /// <summary>Stops only the coroutines started by that name.</summary>
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine coroutine in coroutines.Where(c => c.name == methodName).ToList())
                coroutine.Stop(this);
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToList())
                coroutine.Stop(this);
        }
    }

    public class Coroutine
    {
        internal readonly string name;
        readonly IEnumerator routine;
        double resumeAt;
        WWW download;

        internal Coroutine(string name, IEnumerator routine)
        {
            this.name = name;
            this.routine = routine;
        }

        internal bool Ready => download != null ? download.isDone : resumeAt <= Engine.now + 1e-6;

        /// <summary>Runs to the next yield, and waits as the yielded value says.</summary>
        internal void Step(MonoBehaviour owner)
        {
            bool more = Engine.Call(() => routine.MoveNext(), false);
            // Only WWW and WaitForSeconds make it wait; any other value, a Coroutine included,
            // resumes next frame, while Unity waits for a yielded Coroutine to finish.
            download = routine.Current as WWW;
            resumeAt = Engine.now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            if (!more)
                Stop(owner);
        }

        internal void Stop(MonoBehaviour owner)
        {
            owner.coroutines.Remove(this);
        }
    }
}
