// Stand-in for the Unity engine (UnityEngine): the objects, components and behaviours that the
// game's scripts use, run by the frame loop in Engine.cs. Not Unity's code: a plain replacement.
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
        [NonSerialized] internal bool destroyed;

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }

        /// <summary>
        /// Only a GameObject can be cloned in this stub; a component gives an invalid cast, while
        /// Unity clones its GameObject and returns the matching component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object { return (T)(Object)Engine.Clone((GameObject)(Object)original); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = Engine.Clone((GameObject)original);
            // The rotation argument is ignored in this stub, while Unity applies it to the copy.
            copia.transform.position = position;
            return copia;
        }

        // Unity's rule: a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public override bool Equals(object o) { return o is Object obj ? this == obj : o is null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal bool inScene = true;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here; Unity's constructor adds a plain Transform.
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (Engine.started && inScene && activeInHierarchy) Engine.Awake(c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Inactive children are searched too, while Unity by default returns only components on
        /// active objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T propio = GetComponent<T>();
            if (propio != null) return propio;
            foreach (Transform hijo in transform)
            {
                T c = hijo.gameObject.GetComponentInChildren<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public T[] GetComponentsInParent<T>()
        {
            List<T> lista = new List<T>();
            for (Transform t = transform; !(t is null); t = t.parent) lista.AddRange(t.gameObject.components.OfType<T>());
            return lista.ToArray();
        }

        public static GameObject Find(string name)
        {
            // Matches the whole name only; Unity's Find also accepts a path with '/' through the
            // hierarchy.
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that matches nothing gives null in this stub, while Unity throws a
            // UnityException when the tag is not defined.
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        [NonSerialized] GameObject go;
        public GameObject gameObject { get { return go; } internal set { go = value; name = value.name; } }
        public Transform transform { get { return go.transform; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInParent<T>() { return go.GetComponentsInParent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator rutina) { return Engine.StartCoroutine(this, rutina, null); }

        public Coroutine StartCoroutine(string metodo)
        {
            MethodInfo m = Engine.FindMethod(GetType(), metodo);
            if (m.ReturnType == typeof(void))
            {
                m.Invoke(this, null);
                return null;
            }
            return Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), metodo);
        }

        public void StopCoroutine(string metodo) { Engine.StopCoroutines(this, metodo); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }
        public void Invoke(string metodo, float segundos) { Engine.Invoke(this, metodo, segundos); }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator rutina;
        internal string metodo;
        internal double reanudar;
        internal bool parada;
    }

    public sealed class WaitForSeconds
    {
        internal float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform padre;
        [NonSerialized] internal List<Transform> hijos = new List<Transform>();
        public Vector3 position;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public Transform parent { get { return padre; } }

        public void SetParent(Transform nuevo) { SetParent(nuevo, true); }

        /// <summary>
        /// worldPositionStays is ignored and no position field is updated, while Unity recomputes
        /// the local values.
        /// </summary>
        public void SetParent(Transform nuevo, bool worldPositionStays)
        {
            if (!(padre is null)) padre.hijos.Remove(this);
            padre = nuevo;
            if (!(nuevo is null))
            {
                nuevo.hijos.Add(this);
                Engine.AwakeTree(gameObject);
            }
        }

        public IEnumerator GetEnumerator() { return hijos.ToList().GetEnumerator(); }

        /// <summary>
        /// Space is ignored and the angles are simply added, while Unity rotates about the object's
        /// own axes for Space.Self.
        /// </summary>
        public void Rotate(Vector3 angulos, Space espacio) { eulerAngles = eulerAngles + angulos; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public enum Space { World, Self }

    public class Canvas : Behaviour { }

    public class Collider : Component { }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> parametros = new Dictionary<string, bool>();
        public void SetBool(string nombre, bool valor) { parametros[nombre] = valor; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) { Engine.Sonar(clip.name + " (" + volumeScale.ToString("0.##") + ")"); }
        public void Play() { Engine.Sonar("music plays"); }
        public void Stop() { Engine.Sonar("music stops"); }
    }

    public class Sprite : Object
    {
        public Rect rect = new Rect(0, 0, 64, 64);
    }

    public class Camera : Behaviour
    {
        public static Camera main = new Camera();
        public Ray ScreenPointToRay(Vector3 pos) { return new Ray(); }
    }

    public struct Ray { }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // The pointer stands in for the renderer: the collider hit is the one the player hovers.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            GameObject bajo = Input.objetoBajoPuntero;
            Collider c = bajo != null && bajo.activeInHierarchy ? bajo.GetComponent<Collider>() : null;
            hit.collider = c;
            return c != null;
        }
    }

    public class UnityException : Exception
    {
        public UnityException(string mensaje) : base(mensaje) { }
    }
}
