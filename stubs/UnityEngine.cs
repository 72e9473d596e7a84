// Plain stand-in for the Unity engine: only the members that GalroTra, the example and the tests call.
// It keeps every object created, as among the engine's loaded objects, so a prefab can be found by type and name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private static readonly List<Object> loaded = new List<Object>();

        public string name { get; set; }

        public Object()
        {
            loaded.Add(this);
        }

        // The loaded objects of a type, oldest first.
        internal static IEnumerable<T> Loaded<T>() where T : Object
        {
            return loaded.OfType<T>();
        }

        // The newest loaded object of that type and name, or null.
        internal static T Find<T>(string name) where T : Object
        {
            return Loaded<T>().LastOrDefault(o => o.name == name);
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        // Keeps the component, then calls its Awake if it has one, as the engine does.
        internal Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // The stand-in has no hierarchy, so the object itself is searched.
        public T GetComponentInChildren<T>()
        {
            return GetComponent<T>();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioSource : Component
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
    }

    // Reads the placeholder bundle format: one prefab a line, its name and then the components it carries.
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0 || words[0].StartsWith("#"))
                    {
                        continue;
                    }
                    GameObject prefab = new GameObject(words[0]);
                    foreach (string component in words.Skip(1))
                    {
                        prefab.AddComponent(typeof(AssetBundle).Assembly.GetTypes().Single(t => t.Name == component));
                    }
                    bundle.prefabs[prefab.name] = prefab;
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return prefabs.TryGetValue(name, out GameObject prefab) ? prefab as T : null;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
    }
}
