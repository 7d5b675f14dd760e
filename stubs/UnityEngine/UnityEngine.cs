// A plain stand-in of the Unity engine, which does not run here.
using static System.MathF;

namespace UnityEngine;

public class Object
{
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        // Here a GameObject passed as original throws on the cast, and components are shallow
        // member copies; Unity takes any object and clones it with its children.
        GameObject source = ((Component)original).gameObject, copy = new GameObject(source.name + "(Clone)");
        copy.components = source.components.Select(component => (Component)component.MemberwiseClone()).ToList();
        copy.components.ForEach(component => component.gameObject = copy);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy.components[source.components.IndexOf((Component)original)];
    }

    /// <summary>
    /// A component passed here throws on the cast, while Unity destroys just that component.
    /// </summary>
    public static void Destroy(Object obj, float t) => Engine.Schedule(t, () => Engine.scene.Remove((GameObject)obj));
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public string name, tag;
    public bool activeSelf = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Engine.scene.Add(this);
    }

    public Transform transform => GetComponent<Transform>();
    public Animation animation => GetComponent<Animation>();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.scene.FirstOrDefault(found => found.activeSelf && found.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public Animation animation => gameObject.animation;
    public AudioSource audio => gameObject.GetComponent<AudioSource>();
    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    internal bool started;
    public static void print(object message) => Console.Error.WriteLine(message);
    internal void Call(string methodName) => GetType().GetMethod(methodName)?.Invoke(this, null);
    public void Invoke(string methodName, float time) => Engine.Schedule(time, () => Call(methodName));

    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(time, () =>
    {
        Call(methodName);
        InvokeRepeating(methodName, repeatRate, repeatRate);
    });
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

    public Vector3 forward
    {
        get
        {
            Vector3 angle = rotation.eulerAngles * (PI / 180);
            return new(Sin(angle.y) * Cos(angle.x), -Sin(angle.x), Cos(angle.y) * Cos(angle.x));
        }
    }
}

public record struct Vector3(float x, float y, float z)
{
    public Vector3 normalized => this * (1 / Sqrt(Dot(this, this)));
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static float Distance(Vector3 a, Vector3 b) => Sqrt(Dot(a - b, a - b));
    public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal) => inDirection - inNormal * (2 * Dot(inDirection, inNormal));
}

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(Vector3 euler) => new(new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)));
    public static Quaternion LookRotation(Vector3 forward) => Euler(new Vector3(-Asin(forward.normalized.y), Atan2(forward.x, forward.z), 0) * (180 / PI));
    static float Wrap(float angle) => (angle % 360 + 360) % 360;

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
    {
        Vector3 halfTurn = new(180, 180, 180);
        return Euler(a.eulerAngles + (Euler(b.eulerAngles - a.eulerAngles + halfTurn).eulerAngles - halfTurn) * t);
    }
}

public static class Time
{
    public static float time, deltaTime;
}

public class Collider : Component
{
    public float radius;
}

public record struct RaycastHit(Vector3 point, Vector3 normal, Collider collider);

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
    {
        hitInfo = default;
        foreach (Collider collider in Engine.Active<Collider>())
        {
            Vector3 toCenter = collider.transform.position - origin, ray = direction.normalized;
            float along = Vector3.Dot(toCenter, ray);
            float distance = along - Sqrt(collider.radius * collider.radius - Vector3.Dot(toCenter, toCenter) + along * along);
            Vector3 point = origin + ray * distance;
            if (distance >= 0 && (hitInfo.collider == null || distance < Vector3.Distance(origin, hitInfo.point)))
                hitInfo = new RaycastHit(point, (point - collider.transform.position).normalized, collider);
        }
        return hitInfo.collider != null;
    }
}

public class AnimationState
{
    public float speed = 1;
}

public class Animation : Component
{
    Dictionary<string, AnimationState> states = new();
    string playing;
    public void Play(string animation) => playing = animation;
    public bool IsPlaying(string animation) => playing == animation;
    /// <summary>
    /// An unknown name creates a new state with speed 1 here, whereas Unity returns null.
    /// </summary>
    public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();
}

public class AudioSource : Component
{
    public bool isPlaying;
    /// <summary>
    /// isPlaying stays true forever here, since no clip plays; Unity clears it when playback ends.
    /// </summary>
    public void Play() => isPlaying = true;
}

public class AudioClip : Object;

public class GUISkin : Object;

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Force goes straight into velocity, ignoring mass and time, and velocity never moves the
    /// object; Unity integrates both.
    /// </summary>
    public void AddForce(Vector3 force) => velocity += force;
}

public struct Color
{
    public static Color red, green;
}

public static class Debug
{
    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
    }

    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;

    /// <summary>
    /// Nothing is written here, so values last only in memory for the process, unlike Unity, which
    /// persists them.
    /// </summary>
    public static void Save()
    {
    }
}

public enum RuntimePlatform { WindowsEditor, LinuxPlayer }

public static class Application
{
    public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
}

public static class Engine
{
    internal static List<GameObject> scene = new();
    static List<(float due, Action call)> pending = new();

    internal static List<T> Active<T>() => scene.Where(found => found.activeSelf).SelectMany(found => found.components.OfType<T>()).ToList();
    internal static void Schedule(float delay, Action call) => pending.Add((Time.time + delay, call));

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(script => script.enabled && !script.started))
        {
            script.started = true;
            script.Call("Start");
        }
        foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(script => script.enabled)) script.Call("Update");
        foreach (var due in pending.Where(call => call.due <= Time.time).ToList())
        {
            pending.Remove(due);
            due.call();
        }
    }

    public static void Clear()
    {
        scene.Clear();
        pending.Clear();
        Time.time = 0;
    }
}
