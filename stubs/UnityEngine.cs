// Stand-in for the Unity engine: just the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class GameObject
    {
        static List<GameObject> all = new();
        List<Component> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        /// <summary>
        /// Inactive objects are found too in this stub, unlike Unity, whose GameObject.Find returns
        /// only active ones.
        /// </summary>
        public static GameObject Find(string name) => all.Find(o => o.name == name);

        public static void Destroy(GameObject gameObject) => all.Remove(gameObject);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new() {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        // Calls each script's method of that name, private or not, as Unity does.
        public void SendMessage(string method, object argument = null) {
            foreach (var c in components.ToArray()) {
                var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Collider2D : Component { }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector2(1, 1);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Camera
    {
        public static Camera main = new();
        public float orthographicSize = 5;
    }

    public class Animator : Component
    {
        Dictionary<string, float> parameters = new();
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.GetValueOrDefault(name);
        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;
        public bool GetBool(string name) => GetFloat(name) != 0;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static float Distance(Vector2 a, Vector2 b) => float.Hypot(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3 { x = v.x, y = v.y };
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y;
    }

    public static class Input
    {
        public static bool anyKeyDown;
        public static Dictionary<string, float> axes = new();
        /// <summary>
        /// Returns the set value at once with no smoothing, unlike Unity's GetAxis, which smooths
        /// keyboard input.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string requested;
        /// <summary>
        /// Only records the name here, unlike Unity, which loads the scene; Program.Frame loads it
        /// after the frame.
        /// </summary>
        public static void LoadScene(string sceneName) => requested = sceneName;
    }
}

namespace UnityEngine.UI { }
