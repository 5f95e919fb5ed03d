// Stand-in for the Unity engine: the device's input, PlayerPrefs, level loading, time and the log, with the
// host's side that sets them. Not Unity itself: everything is kept in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine {

  public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

  public struct Touch {
    public TouchPhase phase;
    public Vector2 position;
  }

  public static class Input {
    static Touch[] touches = new Touch[0];

    /// <summary>The device's tilt, which the host sets.</summary>
    public static Vector3 acceleration { get; set; }
    public static int touchCount { get { return touches.Length; } }
    public static Touch GetTouch(int index) { return touches[index]; }

    /// <summary>The host's side: the first finger's phase and screen position.</summary>
    public static void SetTouch(TouchPhase phase, Vector2 position) {
      touches = new[] { new Touch { phase = phase, position = position } };
    }

    public static void ClearTouch() { touches = new Touch[0]; }
  }

  public static class PlayerPrefs {
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
    static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

    public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
    public static void SetInt(string key, int value) { ints[key] = value; }
    public static string GetString(string key) { string value; return strings.TryGetValue(key, out value) ? value : ""; }
    public static void SetString(string key, string value) { strings[key] = value; }
    public static void DeleteAll() { ints.Clear(); strings.Clear(); }
  }

  public static class Application {
    internal static bool levelToLoad;

    /// <summary>The level last loaded; the host builds its objects.</summary>
    public static string loadedLevelName { get; internal set; } = "";

    /// <summary>At the end of the frame every object leaves the scene.</summary>
    public static void LoadLevel(string name) {
      loadedLevelName = name;
      levelToLoad = true;
    }
  }

  public static class Time {
    public static float deltaTime { get { return 0.02f; } }
  }

  public static class Debug {
    /// <summary>Everything logged, for the host to read.</summary>
    public static readonly List<string> logged = new List<string>();

    public static void Log(object message) { logged.Add(message.ToString()); }
    public static void LogWarning(object message) { logged.Add("Warning: " + message); }

    public static void LogException(Exception exception) {
      logged.Add("Exception: " + exception);
      Console.Error.WriteLine(exception);
    }
  }

  [AttributeUsage(AttributeTargets.Class)]
  public class AddComponentMenu : Attribute {
    public AddComponentMenu(string menuName) { }
  }
}
