// A plain stand-in for the Unity engine, which does not run here: only what src/ and Main.cs call.
using System.Reflection;

namespace UnityEngine {
public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => default;
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Rect { public Rect(float x, float y, float width, float height) { } }

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }

public class Transform : Component {
    public Vector3 position, eulerAngles;
    public void Rotate(Vector3 eulers) => eulerAngles += eulers;
}

public class Rigidbody : Component {
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class GameObject {
    public static List<GameObject> all = new();
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> components = new();
    /// <summary>
    /// Every object also gets a Collider here, unlike Unity, where a new GameObject has only a
    /// Transform.
    /// </summary>
    public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); AddComponent<Collider>(); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
    /// <summary>
    /// A message that no component handles is silently dropped here, whereas Unity logs an error by
    /// default.
    /// </summary>
    public void SendMessage(string methodName, object value = null) {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : new[] { value });
    }
}

// Unity's player loop: one frame of a tenth of a second.
public static class PlayerLoop {
    public static void Frame() {
        Time.deltaTime = 0.1f * Time.timeScale;
        if (Time.deltaTime > 0)
            foreach (var g in Active()) if (g.GetComponent<Rigidbody>() is Rigidbody body) {
                var p = g.transform.position += body.velocity * Time.deltaTime;
                // OnTriggerEnter is sent on every frame in which objects lie less than one unit
                // apart in x and z, unlike Unity, where it fires only once on entering.
                foreach (var o in Active())
                    if (o != g && Math.Abs(o.transform.position.x - p.x) < 1 && Math.Abs(o.transform.position.z - p.z) < 1)
                        g.SendMessage("OnTriggerEnter", o.GetComponent<Collider>());
            }
        foreach (var message in new[] { "Update", "OnGUI" })
            foreach (var g in Active()) g.SendMessage(message);
    }
    static List<GameObject> Active() => GameObject.all.Where(g => g.activeSelf).ToList();
}

public static class Time { public static float timeScale = 1, deltaTime; }

public static class Input {
    public static Dictionary<string, float> axes = new();
    /// <summary>
    /// An axis that was never set gives 0 in this stub, whereas Unity throws for an axis that is
    /// not set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Screen { public static int width, height; }

public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

public static class GUI {
    public static string clicked;
    public static void Window(int id, Rect clientRect, Action<int> func, string text) { Console.WriteLine(text); func(id); }
    public static void Label(Rect position, string text) => Console.WriteLine(text);
    public static bool Button(Rect position, string text) => clicked == text;
}
}

namespace UnityEngine.AI {
public class NavMeshAgent : Component {
    public Vector3 destination;
    /// <summary>
    /// Setting a destination only stores it here and never moves the agent, unlike Unity, which
    /// moves the agent along a path.
    /// </summary>
    public void SetDestination(Vector3 target) => destination = target;
}
}

namespace UnityEngine.UI {
public class Text { public string text; }
public class Button : Component { public Events.UnityEvent onClick = new(); }
}

namespace UnityEngine.Events {
public delegate void UnityAction();
public class UnityEvent {
    UnityAction calls;
    public void AddListener(UnityAction call) => calls += call;
    public void Invoke() => calls?.Invoke();
}
}

namespace UnityEngine.SceneManagement {
public static class SceneManager {
    // Unity's build settings: the scenes by name.
    public static Dictionary<string, Action> scenes = new();
    public static void LoadScene(string sceneName) {
        GameObject.all.Clear();
        scenes[sceneName]();
        foreach (var g in GameObject.all) g.SendMessage("Start");
    }
}
}

namespace UnityEngine.EventSystems { }
