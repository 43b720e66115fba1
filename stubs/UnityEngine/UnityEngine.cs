// Stand-in for the Unity engine: what the scripts and example/ call, with a frame loop and box physics.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space, H }
public enum ForceMode2D { Impulse }
/// <summary>
/// identity here is the all-zero default struct; Unity's identity is (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity; }
public class Collider2D : Component { public bool isTrigger; }
public class BoxCollider2D : Collider2D { public Vector2 size = new(1, 1), offset; }
public class AudioSource : Component { public void Play() => Console.WriteLine(gameObject.name + ": sound"); }
/// <summary>
/// Fixed at 0.02 s here; in Unity, deltaTime is the measured time of the last frame.
/// </summary>
public static class Time { public const float deltaTime = 0.02f; }
/// <summary>
/// Gravity starts at zero here, unlike Unity's default of (0, -9.81).
/// </summary>
public static class Physics2D { public static Vector2 gravity; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public float magnitude => MathF.Sqrt(x * x + y * y);
    public static Vector2 ClampMagnitude(Vector2 v, float max) => v.magnitude > max ? new(v.x * max / v.magnitude, v.y * max / v.magnitude) : v;
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public struct Vector3
{
    public float x, y;
    /// <summary>
    /// z is dropped here, while Unity's Vector3 keeps it.
    /// </summary>
    public Vector3(float x, float y, float z = 0) => (this.x, this.y) = (x, y);
}

public class Transform { public Vector3 position; }

public static class Input { internal static KeyCode[] keys; public static bool GetKeyDown(KeyCode key) => keys.Contains(key); }

public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }

public class Collision2D { public Vector2 normal; public Collision2D GetContact(int index) => this; }

public class Animator : Component
{
    public Dictionary<string, object> parameters = new();
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetInteger(string name, int value) => parameters[name] = value;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class Object
{
    internal static List<Component> all = new();

    /// <summary>
    /// Removal happens at once here, while Unity destroys objects at the end of the current frame.
    /// </summary>
    public static void Destroy(Object o) => all.RemoveAll(c => c == o || c.gameObject == o);
    public static T[] FindObjectsOfType<T>() => all.Where(c => c.gameObject.activeSelf).OfType<T>().ToArray();
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var g = new GameObject(original.name) { transform = { position = position } };
        all.Where(c => c.gameObject == original).ToList().ForEach(c => c.CopyTo(g));
        return g;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    public bool activeSelf = true;

    public GameObject(string name) => this.name = name;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)new T().CopyTo(this);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => all.OfType<T>().FirstOrDefault(c => c.gameObject == gameObject);

    internal Component CopyTo(GameObject g)
    {
        var c = (Component)MemberwiseClone();
        c.gameObject = g;
        all.Add(c);
        return c;
    }
}

public class MonoBehaviour : Component
{
    internal bool started;

    internal void Send(string message, params object[] args) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    public void Invoke(string method, float delay) => InvokeRepeating(method, delay, 0);
    public void InvokeRepeating(string method, float delay, float rate) => Engine.invokes.Add((this, method, Engine.time + delay, rate));
}

public static class Engine
{
    internal static double time;
    internal static List<(MonoBehaviour b, string method, double due, float rate)> invokes = new();
    static HashSet<object> touching = new();

    public static void Frame(params KeyCode[] keys)
    {
        Input.keys = keys;
        foreach (var m in Object.FindObjectsOfType<MonoBehaviour>())
        {
            if (!m.started)
            {
                m.started = true;
                m.Send("Start");
            }
            m.Send("Update");
        }
        var now = new HashSet<object>();
        var dt = Time.deltaTime;
        foreach (var b in Object.FindObjectsOfType<Rigidbody2D>())
        {
            b.velocity.y += Physics2D.gravity.y * dt;
            b.transform.position = new(b.transform.position.x + b.velocity.x * dt, b.transform.position.y + b.velocity.y * dt);
            var a = b.GetComponent<BoxCollider2D>();
            foreach (var o in Object.FindObjectsOfType<BoxCollider2D>().Where(o => o.gameObject != b.gameObject))
            {
                float dx = a.transform.position.x + a.offset.x - o.transform.position.x - o.offset.x;
                float dy = a.transform.position.y + a.offset.y - o.transform.position.y - o.offset.y;
                float ox = (a.size.x + o.size.x) / 2 - Math.Abs(dx), oy = (a.size.y + o.size.y) / 2 - Math.Abs(dy);
                if (Math.Min(ox, oy) > 0 && now.Add((a, o)) && !touching.Contains((a, o)))
                {
                    var n = ox < oy ? new Vector2(Math.Sign(dx), 0) : new Vector2(0, Math.Sign(dy));
                    var trigger = a.isTrigger || o.isTrigger;
                    Tell(a, trigger ? o : new Collision2D { normal = n });
                    Tell(o, trigger ? a : new Collision2D { normal = new(-n.x, -n.y) });
                }
            }
        }
        touching = now;
        time += dt;
        invokes.RemoveAll(i => !Object.all.Contains(i.b));
        foreach (var i in invokes.Where(i => i.due < time + 0.001).ToList())
        {
            invokes.Remove(i);
            if (i.rate > 0)
            {
                invokes.Add((i.b, i.method, i.due + i.rate, i.rate));
            }
            i.b.Send(i.method);
        }
    }

    static void Tell(Collider2D c, object other) => Object.all.Where(m => m.gameObject == c.gameObject).OfType<MonoBehaviour>().ToList().ForEach(m => m.Send(other is Collision2D ? "OnCollisionEnter2D" : "OnTriggerEnter2D", other));
}
