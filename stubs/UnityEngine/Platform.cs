// Stand-in for UnityEngine Debug, Application, SystemInfo, PlayerPrefs and JsonUtility (Unity engine, not rebuilt):
// logs go to standard error, prefs to a file under persistentDataPath, JSON through System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>This build is a release build.</summary>
        public static bool isDebugBuild => false;
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public enum SystemLanguage { English, French, German, Portuguese, Spanish }

    public static class Application
    {
        /// <summary>From LANG: pt* Portuguese, es* Spanish, anything else English.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = (Environment.GetEnvironmentVariable("LANG") ?? "").ToLowerInvariant();
                return lang.StartsWith("pt") ? SystemLanguage.Portuguese : lang.StartsWith("es") ? SystemLanguage.Spanish : SystemLanguage.English;
            }
        }

        /// <summary>PERSISTENT_DATA_PATH when set, else a folder under the user's home.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") is string p && p.Length > 0 ? p
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "Game");

        /// <summary>The package id; the host sets it.</summary>
        public static string identifier { get; set; } = "";

        /// <summary>
        /// This only prints the URL to standard output and opens nothing, unlike Unity, which hands
        /// the URL to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);
        /// <summary>
        /// This only sets EngineHost.QuitRequested and stops nothing itself, so the host has to
        /// check the flag. Unity's Application.Quit shuts the player down.
        /// </summary>
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class SystemInfo
    {
        /// <summary>DEVICE_ID when set, else a hash of the machine name.</summary>
        public static string deviceUniqueIdentifier =>
            Environment.GetEnvironmentVariable("DEVICE_ID") is string d && d.Length > 0 ? d
            : Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }

    /// <summary>Kept in persistentDataPath/playerprefs.json, written on each Set/Delete and on Save.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");
        static Dictionary<string, object> Prefs { get { if (prefs == null) Load(); return prefs; } }

        internal static void Load()
        {
            prefs = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            foreach (var kv in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)))
            {
                var v = kv.Value.Substring(2);
                prefs[kv.Key] = kv.Value[0] switch
                {
                    'i' => int.Parse(v),
                    'f' => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture),
                    _ => v
                };
            }
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            var data = Prefs.ToDictionary(kv => kv.Key, kv => kv.Value switch
            {
                int i => "i:" + i,
                float f => "f:" + f.ToString("R", System.Globalization.CultureInfo.InvariantCulture),
                _ => "s:" + kv.Value
            });
            File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
        }

        static T Get<T>(string key, T def) => Prefs.TryGetValue(key, out var v) && v is T t ? t : def;
        static void Set(string key, object value) { Prefs[key] = value; Save(); }

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0f) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static bool HasKey(string key) => Prefs.ContainsKey(key);
        public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }

    /// <summary>
    /// Public non-readonly fields of [Serializable] classes, base-class fields first, nested classes,
    /// arrays and lists. Like Unity: null strings are written as "", null arrays as [], null nested objects with default
    /// values; FromJson runs a parameterless constructor only if the class has one, otherwise no constructor at all.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj) => obj == null ? "" : ToNode(obj, obj.GetType()).ToJsonString();

        public static T FromJson<T>(string json)
        {
            JsonNode node;
            try { node = JsonNode.Parse(json); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
            return (T)FromNode(node, typeof(T));
        }

        static IEnumerable<FieldInfo> Fields(Type t)
        {
            var chain = new List<Type>();
            for (var b = t; b != null && b != typeof(object); b = b.BaseType) chain.Insert(0, b);
            // Only public fields are gathered. Private fields marked [SerializeField], which
            // Unity's JsonUtility serializes, are skipped here.
            return chain.SelectMany(b => b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Serializable(f.FieldType));
        }

        static Type ElementType(Type t) => t.IsArray ? t.GetElementType()
            : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        /// <summary>
        /// Structs also need [Serializable] to count. The stub Vector2, Vector3, Quaternion, Color
        /// and Rect types lack it, so fields of those types are left out of both ToJson and
        /// FromJson. Unity's JsonUtility writes such fields as objects of their components.
        /// </summary>
        static bool Serializable(Type t) => t.IsPrimitive || t.IsEnum || t == typeof(string)
            || (ElementType(t) is Type e ? Serializable(e) : t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t));

        static object New(Type t) => t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) is ConstructorInfo c
            ? c.Invoke(null) : RuntimeHelpers.GetUninitializedObject(t);

        static JsonNode ToNode(object v, Type t)
        {
            if (t == typeof(string)) return JsonValue.Create((string)v ?? "");
            if (t.IsEnum) return JsonValue.Create(Convert.ToInt64(v));
            if (t == typeof(bool)) return JsonValue.Create((bool)v);
            if (t == typeof(float)) return JsonValue.Create((float)v);
            if (t == typeof(double)) return JsonValue.Create((double)v);
            if (t.IsPrimitive) return JsonValue.Create(Convert.ToInt64(v));
            if (ElementType(t) is Type et)
            {
                var arr = new JsonArray();
                if (v != null) foreach (var x in (IEnumerable)v) arr.Add(ToNode(x, et));
                return arr;
            }
            v ??= RuntimeHelpers.GetUninitializedObject(t);
            var o = new JsonObject();
            foreach (var f in Fields(t)) o[f.Name] = ToNode(f.GetValue(v), f.FieldType);
            return o;
        }

        static object FromNode(JsonNode n, Type t)
        {
            if (n == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return n.GetValueKind() == JsonValueKind.String ? n.GetValue<string>() : n.ToJsonString();
            if (t == typeof(bool)) return n.GetValue<bool>();
            if (t.IsEnum) return Enum.ToObject(t, (long)n.GetValue<decimal>());
            if (t.IsPrimitive) return Convert.ChangeType(n.GetValue<decimal>(), t);
            if (ElementType(t) is Type et)
            {
                var items = n.AsArray().Select(x => FromNode(x, et)).ToList();
                var arr = Array.CreateInstance(et, items.Count);
                for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                return t.IsArray ? arr : Activator.CreateInstance(t, arr);
            }
            var obj = New(t);
            var jo = n.AsObject();
            foreach (var f in Fields(t))
                if (jo.TryGetPropertyValue(f.Name, out var fv)) f.SetValue(obj, FromNode(fv, f.FieldType));
            return obj;
        }
    }
}
