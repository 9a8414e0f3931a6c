// Stand-in for the Unity engine's player loop: builds nothing itself, it runs the scene that the
// player (stubs/Player) builds. Awake, Start, Update, coroutines, Invoke, Destroy and
// OnApplicationQuit, on a fixed frame step of game time that moves only when the player lets it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Paso = 0.05f;
        public static List<GameObject> objects = new List<GameObject>();
        public static bool started;
        public static double tiempo;
        public static List<string> salida = new List<string>();
        static List<Coroutine> rutinas = new List<Coroutine>();
        static List<Tuple<double, Object>> destrucciones = new List<Tuple<double, Object>>();
        static List<Tuple<double, MonoBehaviour, string>> invocaciones = new List<Tuple<double, MonoBehaviour, string>>();
        static Dictionary<FieldInfo, object> estaticos;

        // A new play of the game, as a new process would be: an empty scene and the scripts' statics as they started.
        public static void Reiniciar()
        {
            objects.Clear(); rutinas.Clear(); destrucciones.Clear(); invocaciones.Clear(); salida.Clear();
            started = false; tiempo = 0;
            Input.teclas.Clear(); Input.objetoBajoPuntero = null;
            PlayerPrefs.Descartar();
            if (estaticos == null)
            {
                estaticos = typeof(Engine).Assembly.GetTypes()
                    .Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
                    .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    .Where(f => !f.IsLiteral && !f.IsInitOnly)
                    .ToDictionary(f => f, f => Copiar(f.GetValue(null)));
            }
            foreach (KeyValuePair<FieldInfo, object> e in estaticos) e.Key.SetValue(null, Copiar(e.Value));
        }

        static object Copiar(object valor)
        {
            if (valor is Array a) return a.Clone();
            if (valor is IList l && valor.GetType().IsGenericType) return Activator.CreateInstance(valor.GetType(), l);
            return valor;
        }

        public static void Comenzar()
        {
            started = true;
            foreach (GameObject o in objects.ToList()) AwakeTree(o);
        }

        internal static void AwakeTree(GameObject o)
        {
            if (!started || !o.inScene || !o.activeInHierarchy) return;
            foreach (Component c in o.components.ToList()) Awake(c);
            foreach (Transform hijo in o.transform) AwakeTree(hijo.gameObject);
        }

        internal static void Awake(Component c)
        {
            // Only Awake is sent here; OnEnable and OnDisable are never called, while Unity calls
            // OnEnable right after Awake and whenever the object or script is enabled.
            if (c is MonoBehaviour mb && !mb.awoken)
            {
                mb.awoken = true;
                Llamar(mb, "Awake");
            }
        }

        public static void Llamar(MonoBehaviour mb, string metodo)
        {
            MethodInfo m = FindMethod(mb.GetType(), metodo);
            if (m != null) Proteger(() => m.Invoke(mb, null));
        }

        // As in Unity, a script's exception is printed and play goes on.
        public static void Proteger(Action accion)
        {
            try { accion(); }
            catch (Exception ex)
            {
                Exception causa = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                salida.Add("exception: " + causa.GetType().Name + ": " + causa.Message + causa.StackTrace?.Split('\n').FirstOrDefault());
            }
        }

        public static MethodInfo FindMethod(Type tipo, string nombre)
        {
            for (Type t = tipo; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == nombre && x.GetParameters().Length == 0);
                if (m != null) return m;
            }
            return null;
        }

        static IEnumerable<MonoBehaviour> Activos()
        {
            return objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
        }

        public static void Frame()
        {
            tiempo += Paso;
            foreach (MonoBehaviour mb in Activos().ToList())
            {
                if (mb.enabled && mb.awoken && !mb.started && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Llamar(mb, "Start");
                }
            }
            // No LateUpdate or FixedUpdate pass runs in this loop, unlike Unity, which calls both.
            foreach (MonoBehaviour mb in Activos().ToList())
            {
                if (mb.enabled && mb.started && !mb.destroyed) Llamar(mb, "Update");
            }
            foreach (Coroutine r in rutinas.ToList())
            {
                if (!r.parada && Llegado(r.reanudar)) Avanzar(r);
            }
            rutinas.RemoveAll(r => r.parada);
            foreach (var i in invocaciones.Where(i => Llegado(i.Item1)).ToList())
            {
                invocaciones.Remove(i);
                if (!i.Item2.destroyed) Llamar(i.Item2, i.Item3);
            }
            foreach (var d in destrucciones.Where(d => Llegado(d.Item1)).ToList())
            {
                destrucciones.Remove(d);
                Destruir(d.Item2);
            }
        }

        // Reached by this frame; the margin keeps float waits such as 0.1f from slipping a frame.
        static bool Llegado(double momento) { return momento <= tiempo + 1e-4; }

        public static void Quit()
        {
            foreach (MonoBehaviour mb in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) Llamar(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator rutina, string metodo)
        {
            Coroutine r = new Coroutine { owner = owner, rutina = rutina, metodo = metodo };
            rutinas.Add(r);
            Avanzar(r);
            return r;
        }

        static void Avanzar(Coroutine r)
        {
            if (r.owner.destroyed) { r.parada = true; return; }
            bool sigue = false;
            Proteger(() => sigue = r.rutina.MoveNext());
            if (!sigue) { r.parada = true; return; }
            WaitForSeconds espera = r.rutina.Current as WaitForSeconds;
            r.reanudar = tiempo + (espera != null ? espera.segundos : Paso / 2);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string metodo)
        {
            foreach (Coroutine r in rutinas.Where(r => r.owner == owner && (metodo == null || r.metodo == metodo))) r.parada = true;
        }

        internal static void Invoke(MonoBehaviour mb, string metodo, float segundos)
        {
            invocaciones.Add(Tuple.Create(tiempo + segundos, mb, metodo));
        }

        internal static void Destroy(Object obj, float t)
        {
            destrucciones.Add(Tuple.Create(tiempo + t, obj));
        }

        static void Destruir(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            // A component is replaced by its GameObject, so destroying a component removes the
            // whole object and its children, unlike Unity, which removes only that component.
            GameObject o = obj as GameObject ?? ((Component)obj).gameObject;
            o.transform.SetParent(null);
            Marcar(o);
        }

        static void Marcar(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component c in o.components) c.destroyed = true;
            foreach (Transform hijo in o.transform.hijos.ToList()) Marcar(hijo.gameObject);
        }

        // Kept out of the running scene, as a prefab is.
        public static void Prefab(GameObject o)
        {
            o.inScene = false;
            objects.Remove(o);
            foreach (Transform hijo in o.transform) Prefab(hijo.gameObject);
        }

        // Instantiate: a copy of the object and its children; public fields copied, references into
        // the copied tree pointing at the copies; Awake runs on the copy.
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
            GameObject copia = CopiarArbol(original, null, mapa);
            copia.name = original.name + "(Clone)";
            foreach (GameObject o in mapa.Values.OfType<GameObject>()) o.inScene = true;
            foreach (KeyValuePair<Object, Object> par in mapa.ToList())
            {
                if (!(par.Key is Component)) continue;
                for (Type t = par.Key.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    bool motor = t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Private script fields are skipped even if marked SerializeField, so they
                        // keep their defaults in the copy, while Unity copies them.
                        if (f.IsDefined(typeof(NonSerializedAttribute)) || (!motor && !f.IsPublic)) continue;
                        object valor = f.GetValue(par.Key);
                        if (valor is Object ov && mapa.ContainsKey(ov)) valor = mapa[ov];
                        else if (valor is UI.Button.ButtonClickedEvent) valor = new UI.Button.ButtonClickedEvent();
                        f.SetValue(par.Value, valor);
                    }
                }
            }
            AwakeTree(copia);
            return copia;
        }

        static GameObject CopiarArbol(GameObject original, Transform padre, Dictionary<Object, Object> mapa)
        {
            GameObject copia = new GameObject(original.name);
            copia.inScene = false;
            copia.tag = original.tag;
            copia.SetActive(original.activeSelf);
            mapa[original] = copia;
            mapa[original.transform] = copia.transform;
            foreach (Component c in original.components.Where(c => !(c is Transform))) mapa[c] = copia.AddComponent(c.GetType());
            copia.transform.padre = padre;
            if (!(padre is null)) padre.hijos.Add(copia.transform);
            foreach (Transform hijo in original.transform) CopiarArbol(hijo.gameObject, copia.transform, mapa);
            return copia;
        }

        public static void Sonar(string sonido) { salida.Add("sound: " + sonido); }
    }
}
