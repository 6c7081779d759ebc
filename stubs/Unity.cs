// Stand-in for the Unity engine: the members this mod calls. An AssetBundle is a text list (see README).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a null reference gives false here, while Unity also gives false for a destroyed
        /// object.
        /// </summary>
        public static implicit operator bool(Object o) => o != null;
    }

    public class GameObject : Object { }

    public class MonoBehaviour : Object { }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class AssetBundle
    {
        private Lazy<string[]> lines;

        public static AssetBundle LoadFromStream(Stream stream) =>
            new AssetBundle { lines = new Lazy<string[]>(() => new StreamReader(stream).ReadToEnd().Split('\n')) };

        public T[] LoadAllAssets<T>() where T : Object, new() =>
            lines.Value.Where(l => l.StartsWith(typeof(T).Name + " ")).Select(l => new T { name = l.Substring(typeof(T).Name.Length + 1).Trim() }).ToArray();

        public T LoadAsset<T>(string name) where T : Object, new() => LoadAllAssets<T>().FirstOrDefault(a => a.name == name);
    }
}

namespace UnityEngine.UI
{
    internal class Text { }
}
