// A stand-in for Unity: the objects of a scene, their components and transforms.
// Unity is a whole engine and is not rebuilt; these are the plain members that the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// Unlike Unity, which destroys the object after the current frame's updates, this stub
        /// marks it destroyed at once, so it equals null on the very next line.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                obj.destroy();
            }
        }

        internal virtual void destroy()
        {
            destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.kept = true;
        }

        static bool alive(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        // as in Unity, a destroyed object equals null
        public static bool operator ==(Object a, Object b)
        {
            return alive(a) || alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return alive(obj);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active_self = true;
        internal bool kept;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject gameObject
        {
            get { return this; }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        // itself and every parent active
        public bool activeInHierarchy
        {
            get { return !destroyed && active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // kept across scene loads, itself or through a parent
        internal bool kept_in_hierarchy
        {
            get { return kept || (transform.parent != null && transform.parent.gameObject.kept_in_hierarchy); }
        }

        public static GameObject Find(string name)
        {
            // Unlike Unity, which also accepts a path such as "parent/child", this stub matches
            // only the whole name.
            return Host.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
            {
                Host.call(component as MonoBehaviour, "Awake", null);
            }
            return component;
        }

        public void SetActive(bool value)
        {
            // Unlike Unity, this stub only sets the flag and calls no OnEnable or OnDisable on the
            // object's scripts.
            active_self = value;
        }

        // calls the method of that name on each script of the object, disabled ones included
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                Host.call(script, methodName, value);
            }
        }

        internal override void destroy()
        {
            foreach (GameObject child in Host.objects.Where(go => go.transform.parent == transform).ToList())
            {
                child.destroy();
            }
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            destroyed = true;
            Host.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal override void destroy()
        {
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Host.invokes.Add(new Host.Routine { owner = this, method = methodName, resume_at = Host.now + time });
        }
    }

    // a child's world position is its parent's position plus the parent's scale times its local position;
    // rotation is not applied to children
    public class Transform : Component
    {
        Transform parent_transform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Vector3 position
        {
            get { return parent_transform == null ? localPosition : parent_transform.position + times(parent_transform.world_scale, localPosition); }
            set { localPosition = parent_transform == null ? value : over(value - parent_transform.position, parent_transform.world_scale); }
        }

        // the new parent keeps the world position
        public Transform parent
        {
            get { return parent_transform; }
            set
            {
                Vector3 world = position;
                parent_transform = value;
                position = world;
            }
        }

        Vector3 world_scale
        {
            get { return parent_transform == null ? localScale : times(parent_transform.world_scale, localScale); }
        }

        static Vector3 times(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        static Vector3 over(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
        }
    }
}
