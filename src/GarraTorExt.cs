namespace GarraTor {
  using System;
  using System.Collections.Generic;
  using UnityEngine;

  /// <summary>
  /// Main-thread dispatcher. Native callbacks may arrive on any thread, so the binding posts each
  /// handler here and the game object made by Init runs it in its next Update.
  /// </summary>
  public class GarraTorExt : MonoBehaviour {
    private static GarraTorExt instance = null;
    private static Queue<Action> actions = new Queue<Action>();

    /// <summary>
    /// Makes, once, the game object that runs the queued handlers; it is kept across scenes.
    /// </summary>
    public static void Init() {
      if (instance != null)
        return;
      GameObject gameObject = new GameObject("GarraTorExt");
      DontDestroyOnLoad(gameObject);
      instance = gameObject.AddComponent<GarraTorExt>();
    }

    public static void Post(Action action) {
      lock (actions) {
        actions.Enqueue(action);
      }
    }

    private void Update() {
      Action[] queued;
      lock (actions) {
        queued = actions.ToArray();
        actions.Clear();
      }
      foreach (Action action in queued) {
        action();
      }
    }
  }
}
