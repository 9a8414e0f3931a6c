// Stand-in for Unity's maths, time, input, debug and saved-preferences types (UnityEngine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    }

    public struct Quaternion
    {
        /// <summary>
        /// All four components are zero here, whereas Unity's identity has w equal to 1.
        /// </summary>
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public Vector2 size { get { return new Vector2(width, height); } }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
    }

    public static class Mathf
    {
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
    }

    public static class Random
    {
        static System.Random generador = new System.Random();
        public static void InitState(int seed) { generador = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : generador.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)generador.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object mensaje) { Engine.salida.Add("log: " + mensaje); }
    }

    public static class Time
    {
        /// <summary>
        /// Always one Engine step of 0.05 s, while Unity gives the measured length of the last
        /// frame.
        /// </summary>
        public static float deltaTime { get { return Engine.Paso; } }
    }

    public enum KeyCode { LeftShift, X, Escape }

    public static class Input
    {
        public static HashSet<KeyCode> teclas = new HashSet<KeyCode>();
        public static GameObject objetoBajoPuntero;
        /// <summary>
        /// Always the zero vector, while Unity gives the pointer's pixel position.
        /// </summary>
        public static Vector3 mousePosition { get { return new Vector3(); } }
        public static bool GetKey(KeyCode key) { return teclas.Contains(key); }
    }

    // Kept in a plain text file, one key a line; IDLEUNIVERSE_PREFS sets its path.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> valores;

        static string Ruta { get { return Environment.GetEnvironmentVariable("IDLEUNIVERSE_PREFS") ?? "PlayerPrefs.txt"; } }

        static Dictionary<string, string> Valores
        {
            get
            {
                if (valores == null)
                {
                    valores = new Dictionary<string, string>();
                    if (File.Exists(Ruta))
                    {
                        foreach (string linea in File.ReadAllLines(Ruta).Where(l => l.Contains('=')))
                            valores[linea.Substring(0, linea.IndexOf('='))] = linea.Substring(linea.IndexOf('=') + 1);
                    }
                }
                return valores;
            }
        }

        internal static void Descartar() { valores = null; }
        public static void SetString(string key, string value) { Valores[key] = value; }
        public static string GetString(string key) { return Valores.TryGetValue(key, out string v) ? v : ""; }
        public static void SetInt(string key, int value) { Valores[key] = value.ToString(); }
        public static int GetInt(string key) { return Valores.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
        public static bool HasKey(string key) { return Valores.ContainsKey(key); }
        public static void DeleteAll() { Valores.Clear(); }
        public static void Save() { File.WriteAllLines(Ruta, Valores.Select(kv => kv.Key + "=" + kv.Value)); }
    }
}
