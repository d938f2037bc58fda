/*
 * Stand-in for the Unity engine, which can't be had here. It holds only the members that the mod,
 * example/ and tests/ call, working on plain objects in memory: no scene, no rendering and no
 * world space.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DisallowMultipleComponent : Attribute
    {
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            // As in the engine, a second component of a type marked DisallowMultipleComponent is
            // refused, and the caller gets null.
            if (type.IsDefined(typeof(DisallowMultipleComponent), true) && components.Any(type.IsInstanceOfType))
            {
                return null;
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        // This object first, then each child's tree in turn, depth first.
        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1.0f, 1.0f, 1.0f);

        // There is no world space here, so worldPositionStays changes nothing.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        // Follows the path one child name at a time, and gives null where a name is missing.
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string childName in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.gameObject.name == childName);
            }
            return found;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black => new Color(0.0f, 0.0f, 0.0f, 1.0f);
    }

    public class Shader : Object
    {
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

        public Material(Shader shader)
        {
        }

        public Color color
        {
            get => GetColor("_Color");
            set => SetColor("_Color", value);
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
        }

        public Color GetColor(string name)
        {
            return colors.TryGetValue(name, out Color value) ? value : default(Color);
        }
    }

    public static class Mathf
    {
        // Allows a difference of float rounding relative to the larger size, so 94.1 stored
        // slightly off still matches 94.1 while 94.2 does not.
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(a - b) <= Math.Max(Math.Max(Math.Abs(a), Math.Abs(b)) * 1e-6f, float.Epsilon);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
    }

    /// <summary>
    /// A bundle file is plain text, one object a line: its path, then the full type names of the
    /// components that it carries. A word name=value after a component gives that component's
    /// property a new asset of the property's type, called value. Lines starting with # are notes.
    /// </summary>
    public class AssetBundle
    {
        private List<string[]> entries;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            return new AssetBundle { entries = File.ReadAllLines(path).Where(line => line.Trim() != "" && !line.StartsWith("#")).Select(line => line.Split(' ')).ToList() };
        }

        // Builds the object called name and all below it, parents before children as listed.
        public T LoadAsset<T>(string name) where T : Object
        {
            Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
            foreach (string[] entry in entries.Where(words => words[0] == name || words[0].StartsWith(name + "/")))
            {
                int slash = entry[0].LastIndexOf('/');
                GameObject obj = new GameObject(entry[0].Substring(slash + 1));
                if (slash >= 0)
                {
                    obj.transform.SetParent(built[entry[0].Substring(0, slash)].transform, false);
                }
                built[entry[0]] = obj;

                Component component = null;
                foreach (string[] word in entry.Skip(1).Select(word => word.Split('=')))
                {
                    if (word.Length == 1)
                    {
                        component = obj.AddComponent(Type.GetType(word[0], true));
                        continue;
                    }
                    System.Reflection.PropertyInfo property = component.GetType().GetProperty(word[0]);
                    Object asset = (Object)Activator.CreateInstance(property.PropertyType);
                    asset.name = word[1];
                    property.SetValue(component, asset);
                }
            }
            return built.TryGetValue(name, out GameObject found) ? found as T : null;
        }

        // Frees the bundle's own data; what was loaded from it stays usable.
        public void Unload(bool unloadAllLoadedObjects)
        {
            entries = null;
        }
    }
}
