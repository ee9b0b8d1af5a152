// Stand-in for the Unity engine (UnityEngine): objects, components and scripts, with only the
// members that the game's scripts call. The scene is the list of objects alive in Engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        public virtual string name { get { return ownName; } set { ownName = value; } }

        /// <summary>A component leaves its object; an object leaves the scene with its children.</summary>
        public static void Destroy(Object obj)
        {
            // Takes effect at once, whereas Unity destroys the object at the end of the current
            // frame.
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                Engine.Forget(b => b == component);
            }
            else if (obj is GameObject gameObject)
            {
                gameObject.transform.SetParent(null);
                gameObject.Leave();
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            // Transforms are not kept in components, so this never finds a Transform, unlike
            // Unity's lookup.
            return Engine.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.scene.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return GetComponents<T>().FirstOrDefault(); }

        public T[] GetComponents<T>()
        {
            return (transform is T self ? new[] { self } : new T[0]).Concat(components.OfType<T>()).ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            // The object's own component is returned even when the object is inactive, whereas
            // Unity returns components only from active objects.
            if (own != null) return own;
            return transform.children.Where(c => c.gameObject.activeInHierarchy)
                .Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, 0); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, 1); }

        /// <summary>Calls the method on each script of the object; where none has it, logs an error as Unity does.</summary>
        void SendMessage(string methodName, object value, int count)
        {
            // Scripts of an inactive object get the message here too, whereas Unity sends no
            // messages to inactive objects.
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                received |= behaviour.Call(methodName, new[] { value }.Take(count).ToArray());
            if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Matches whole names only, with none of the slash-separated path lookup that Unity's Find
        /// accepts.
        /// </summary>
        public static GameObject Find(string name) { return Engine.scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name); }
        public static GameObject FindWithTag(string tag) { return Engine.scene.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag); }

        internal void Leave()
        {
            foreach (Transform child in transform.children) child.gameObject.Leave();
            inScene = false;
            Engine.scene.Remove(this);
            Engine.Forget(b => b.gameObject == this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, 0); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.Cancel(this, null); }
        public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }
        public void StartCoroutine(IEnumerator routine) { Engine.StartRoutine(this, routine, null); }
        public void StartCoroutine(string methodName) { Engine.StartRoutine(this, (IEnumerator)Find(methodName, 0).Invoke(this, null), methodName); }
        public void StopCoroutine(string methodName) { Engine.StopRoutine(this, methodName); }
        public static void print(object message) { Debug.Log(message); }

        /// <summary>Finds a method of the script by name, whatever its access.</summary>
        internal MethodInfo Find(string methodName, int arguments)
        {
            for (System.Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= arguments);
                if (method != null) return method;
            }
            return null;
        }

        internal bool Call(string methodName, params object[] arguments)
        {
            MethodInfo method = Find(methodName, arguments.Length);
            if (method == null) return false;
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments.Take(method.GetParameters().Length).ToArray(), null);
            return true;
        }
    }

    /// <summary>Position and angles are the object's own: the stand-in composes no parent transforms.</summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 angles;
        public Vector3 position { get; set; }
        public Transform parent { get; private set; }

        /// <summary>Kept in 0..360, as Unity reports them.</summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }

        static float Wrap(float angle) { return (angle % 360 + 360) % 360; }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public Transform root { get { return parent == null ? this : parent.root; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void LookAt(Transform target, Vector3 worldUp)
        {
            // worldUp is ignored and the roll is always set to 0.
            Vector3 d = target.position - position;
            float flat = (float)System.Math.Sqrt(d.x * d.x + d.z * d.z);
            eulerAngles = new Vector3(-Degrees(System.Math.Atan2(d.y, flat)), Degrees(System.Math.Atan2(d.x, d.z)), 0);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Adds each amount to the stored Euler angle, whereas Unity turns the object about its
            // own axes, which can give other angles once it is already turned or several axes
            // change.
            eulerAngles = new Vector3(angles.x + xAngle, angles.y + yAngle, angles.z + zAngle);
        }

        /// <summary>Turns a direction by the object's angles, z first, then x, then y, as Unity does.</summary>
        public Vector3 TransformDirection(Vector3 direction)
        {
            double x = Radians(angles.x), y = Radians(angles.y), z = Radians(angles.z);
            double x1 = direction.x * System.Math.Cos(z) - direction.y * System.Math.Sin(z);
            double y1 = direction.x * System.Math.Sin(z) + direction.y * System.Math.Cos(z);
            double y2 = y1 * System.Math.Cos(x) - direction.z * System.Math.Sin(x);
            double z2 = y1 * System.Math.Sin(x) + direction.z * System.Math.Cos(x);
            return new Vector3((float)(x1 * System.Math.Cos(y) + z2 * System.Math.Sin(y)), (float)y2,
                (float)(z2 * System.Math.Cos(y) - x1 * System.Math.Sin(y)));
        }

        static double Radians(float degrees) { return degrees * System.Math.PI / 180; }
        static float Degrees(double radians) { return (float)(radians * 180 / System.Math.PI); }
    }
}
