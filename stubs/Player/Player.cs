// The start: the Unity player's part, not Unity's code. It builds the scene (Scene.cs), sets it going
// and takes the player's actions as typed lines, one a line, from the keyboard or a file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace UnityPlayer
{
    public class Player
    {
        Dictionary<Behaviour, string> textos = new Dictionary<Behaviour, string>();
        public bool terminado;

        public Player()
        {
            Scene.Build();
            Engine.Comenzar();
            Esperar(1f);
        }

        public void Esperar(float segundos)
        {
            for (int i = 0; i < (int)Math.Round(segundos / Engine.Paso); i++) Engine.Frame();
        }

        static IEnumerable<Behaviour> TextosActivos()
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.Where(c => c is Text || c is InputField).Cast<Behaviour>());
        }

        // What a player would see change since the last line: sounds, logs, exceptions and texts.
        public List<string> Cambios()
        {
            List<string> lineas = new List<string>(Engine.salida);
            Engine.salida.Clear();
            foreach (Behaviour t in TextosActivos())
            {
                string texto = t is Text ? ((Text)t).text : ((InputField)t).text;
                if (!textos.TryGetValue(t, out string antes) || antes != texto) lineas.Add(t.name + ": " + texto.Replace("\n", " | "));
                textos[t] = texto;
            }
            return lineas;
        }

        public List<string> Ejecutar(string linea)
        {
            string[] partes = linea.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (partes.Length == 0 || partes[0].StartsWith("#")) return new List<string>();
            string resto = linea.Trim().Substring(partes[0].Length).Trim();
            switch (partes[0])
            {
                case "wait":
                    Esperar(float.Parse(resto, CultureInfo.InvariantCulture));
                    return Cambios();
                case "shift":
                    Input.teclas.Add(KeyCode.LeftShift);
                    List<string> r = Ejecutar(resto);
                    Input.teclas.Remove(KeyCode.LeftShift);
                    return r;
                case "key":
                    Input.teclas.Add((KeyCode)Enum.Parse(typeof(KeyCode), resto));
                    Engine.Frame();
                    Input.teclas.Clear();
                    return Cambios();
                case "show":
                    textos.Clear();
                    return Cambios();
                case "quit":
                    Engine.Quit();
                    terminado = true;
                    return Cambios();
                case "hover":
                    Input.objetoBajoPuntero = resto == "" ? null : GameObject.Find(resto);
                    break;
                case "click":
                    // Unlike a pointer click in Unity, which the event system sends to the button
                    // under the pointer, this invokes onClick on the first active object with that
                    // name that has a Button.
                    Button boton = Engine.objects.Where(o => o.name == resto && o.activeInHierarchy).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
                    if (boton == null) Engine.salida.Add("no active button " + resto);
                    else if (!boton.interactable) Engine.salida.Add(resto + " is not interactable");
                    else Engine.Proteger(boton.onClick.Invoke);
                    break;
                case "set":
                    string[] nv = resto.Split(new[] { ' ' }, 2);
                    GameObject campo = GameObject.Find(nv[0]);
                    string valor = nv.Length > 1 ? nv[1] : "";
                    if (campo != null && campo.GetComponent<InputField>() != null) campo.GetComponent<InputField>().text = valor;
                    else if (campo != null && campo.GetComponent<Toggle>() != null) campo.GetComponent<Toggle>().isOn = bool.Parse(valor);
                    else Engine.salida.Add("no input field or toggle " + nv[0]);
                    break;
                default:
                    Llamar(partes[0], partes.Length > 1 ? partes[1] : null, partes.Length > 2 ? partes[2] : null);
                    break;
            }
            Engine.Frame();
            return Cambios();
        }

        // COMPONENT METHOD [ARG]: a handler called the way a Unity button's inspector call does.
        static void Llamar(string componente, string metodo, string argumento)
        {
            // Takes the first active MonoBehaviour with that type name and a public method with
            // that name and 0 or 1 parameters; a Unity button's persistent call instead targets
            // the object chosen in the inspector.
            MonoBehaviour mb = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .FirstOrDefault(c => c.GetType().Name == componente);
            MethodInfo m = mb?.GetType().GetMethods().FirstOrDefault(x => x.Name == metodo && x.GetParameters().Length == (argumento == null ? 0 : 1));
            if (m == null)
            {
                Engine.salida.Add("no handler " + componente + "." + metodo);
                return;
            }
            object[] args = argumento == null ? null : new[] { Convert.ChangeType(argumento, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            Engine.Proteger(() => m.Invoke(mb, args));
        }

        public static void Main(string[] args)
        {
            TextReader entrada = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
            Player jugador = new Player();
            foreach (string l in jugador.Cambios()) Console.WriteLine(l);
            Console.WriteLine("Idle Universe started. Type lines such as: click NAME, Botones sumarCarbono, wait 5, show, quit.");
            string linea;
            while (!jugador.terminado && (linea = entrada.ReadLine()) != null)
            {
                foreach (string l in jugador.Ejecutar(linea)) Console.WriteLine("  " + l);
            }
            if (!jugador.terminado) jugador.Ejecutar("quit");
        }
    }
}
