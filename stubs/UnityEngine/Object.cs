// Stand-in for the engine (UnityEngine): its object model. Objects hold components; adding a
// component to an active object wakes it (Awake, then OnEnable); Destroy removes it at once and
// makes it compare equal to null, as a destroyed engine object does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool destroyed;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// A Transform is destroyed here like any other component, whereas Unity refuses to destroy
        /// a Transform and logs an error.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is null || obj.destroyed)
                return;
            obj.destroyed = true;
            obj.OnDestroyed();
        }

        internal virtual void OnDestroyed()
        {
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed;
            bool bGone = b is null || b.destroyed;
            if (aGone || bGone)
                return aGone && bGone;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o && this == o;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class ScriptableObject : Object
    {
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            EngineHost.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (GetComponent(require.type) == null)
                    AddComponent(require.type);
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (active && component is MonoBehaviour behaviour)
                behaviour.Wake();
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponent(typeof(T)) as T;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (value)
                    behaviour.Wake();
                else
                    behaviour.Sleep();
            }
        }

        internal List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (Component component in components)
            {
                if (component is MonoBehaviour behaviour)
                    behaviours.Add(behaviour);
            }
            return behaviours;
        }

        internal void Remove(Component component)
        {
            components.Remove(component);
        }

        internal override void OnDestroyed()
        {
            foreach (Component component in components.ToArray())
                Destroy(component);
            EngineHost.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        internal override void OnDestroyed()
        {
            if (gameObject is null)
                return;
            gameObject.Remove(this);
            if (this is MonoBehaviour behaviour && behaviour.awake)
            {
                if (gameObject.activeSelf)
                    behaviour.Sleep();
                EngineHost.Send(behaviour, "OnDestroy");
            }
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Objects have no parents here, so the local position is the world position.
        /// </summary>
        public Vector3 position;
        public Vector3 localScale = Vector3.one;

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awake;
        internal bool started;

        internal void Wake()
        {
            if (awake == false)
            {
                awake = true;
                EngineHost.Send(this, "Awake");
            }
            EngineHost.Send(this, "OnEnable");
        }

        internal void Sleep()
        {
            EngineHost.StopCoroutines(this);
            EngineHost.Send(this, "OnDisable");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineHost.Run(routine, this);
        }

        public void StopAllCoroutines()
        {
            EngineHost.StopCoroutines(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
