// Stand-in for the Unity engine, which this machine lacks. It holds only what the binding uses
// (Debug.Log, Object.DontDestroyOnLoad, GameObject.AddComponent, MonoBehaviour and
// AOT.MonoPInvokeCallbackAttribute) and the engine's own part: Engine.RunFrame calls Update() on
// every MonoBehaviour that was added, as the engine does once a frame.
namespace AOT {
  using System;

  [AttributeUsage(AttributeTargets.Method)]
  public class MonoPInvokeCallbackAttribute : Attribute {
    public MonoPInvokeCallbackAttribute(Type type) {
    }
  }
}

namespace UnityEngine {
  using System.Collections.Generic;
  using System.Reflection;

  public static class Debug {
    public static void Log(object message) {
      System.Console.WriteLine(message);
    }
  }

  public class Object {
    public static void DontDestroyOnLoad(Object target) {
    }
  }

  public class MonoBehaviour : Object {
  }

  public class GameObject : Object {
    public GameObject(string name) {
    }

    public T AddComponent<T>() where T : MonoBehaviour, new() {
      T component = new T();
      Engine.behaviours.Add(component);
      return component;
    }
  }

  public static class Engine {
    internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

    /// <summary>
    /// Runs one frame: Update() on each added MonoBehaviour that has one, public or not.
    /// </summary>
    public static void RunFrame() {
      foreach (MonoBehaviour behaviour in behaviours.ToArray()) {
        MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
        if (update != null)
          update.Invoke(behaviour, null);
      }
    }
  }
}
