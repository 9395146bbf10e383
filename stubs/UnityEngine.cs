// A plain stand-in for the Unity engine: only what the scripts and the host call.
global using Mathf = System.MathF;
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public record struct Vector2(float x, float y)
  {
    public static Vector2 zero;
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 v, float k) => new(v.x * k, v.y * k);
    public static explicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public float magnitude => Mathf.Sqrt(x * x + y * y);
    public override string ToString() => $"({x}, {y})";
  }

  public record struct Vector3(float x, float y, float z);

  public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

  // Set by the host.
  public static class Input { public static Vector3 mousePosition; }

  public static class Application { public static void Quit() => Environment.Exit(0); }

  // Screen and world share their units.
  public class Camera
  {
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 point) => point;
  }

  public class Component
  {
    public GameObject gameObject;
    public Transform transform => this.gameObject.transform;
    public T GetComponent<T>() => this.gameObject.GetComponent<T>();
  }

  public class MonoBehaviour : Component { }

  public class Transform { public Vector3 position, eulerAngles; }

  public enum RigidbodyType2D { Dynamic, Static }

  public class Rigidbody2D : Component
  {
    public RigidbodyType2D bodyType;
    public Vector2 velocity;
    public float angularVelocity;
    /// <summary>
    /// Torque is added straight to angular velocity, where Unity applies it through the physics
    /// step.
    /// </summary>
    public void AddTorque(float torque) => this.angularVelocity += torque;
  }

  public class GameObject
  {
    public Transform transform = new();
    Component[] components;

    public GameObject(params Component[] components)
    {
      this.components = components;
      foreach (var component in components)
      {
        component.gameObject = this;
      }
    }

    /// <summary>
    /// A missing component throws here, where Unity's GetComponent returns null.
    /// </summary>
    public T GetComponent<T>() => this.components.OfType<T>().First();

    // Calls each component's named method, private as Unity's are.
    public void SendMessage(string name)
    {
      // Only non-public methods are found, while Unity's SendMessage also calls public ones and by
      // default logs an error when no component has the method.
      foreach (var component in this.components)
      {
        component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
      }
    }
  }
}

namespace UnityEngine.SceneManagement
{
  public enum LoadSceneMode { Single }

  // No scenes here: it names the scene.
  public static class SceneManager
  {
    public static void LoadScene(string name, LoadSceneMode mode) => Console.WriteLine("scene " + name);
  }
}
