// Stand-in for the Unity engine: cameras, rays, colliders, collisions and the components that only hold
// their values (no physics step, no drawing, no sound). Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

  public struct Ray {
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
  }

  public struct RaycastHit {
    public Collider collider;
    public float distance;
  }

  public class Camera : Behaviour {
    /// <summary>The enabled cameras of the scene's active objects.</summary>
    public static Camera[] allCameras {
      get { return FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray(); }
    }

    public static Camera current { get; private set; }
    public static void SetupCurrent(Camera camera) { current = camera; }

    /// <summary>The screen point (x, y) is the world point (x, y) in front of the camera; the ray runs
    /// along the camera's forward.</summary>
    public Ray ScreenPointToRay(Vector3 point) {
      return new Ray(new Vector3(point.x, point.y, transform.position.z), transform.forward);
    }
  }

  public static class Physics {
    /// <summary>The nearest enabled collider of an active object whose box (centre: its position, size: its
    /// localScale) the ray crosses.</summary>
    public static bool Raycast(Ray ray, out RaycastHit hit) {
      hit = new RaycastHit { distance = float.MaxValue };
      foreach (GameObject obj in Host.Active()) {
        Collider collider = obj.GetComponent<Collider>();
        if (collider == null || !collider.enabled) continue;
        Vector3 centre = obj.transform.position, size = obj.transform.localScale;
        float near = 0, far = float.MaxValue;
        float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
        float[] c = { centre.x, centre.y, centre.z }, h = { Math.Abs(size.x) / 2, Math.Abs(size.y) / 2, Math.Abs(size.z) / 2 };
        for (int i = 0; i < 3 && near <= far; i++) {
          if (Math.Abs(d[i]) < 1e-9f) {
            if (Math.Abs(o[i] - c[i]) > h[i]) near = float.MaxValue;
            continue;
          }
          float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
          near = Math.Max(near, Math.Min(t1, t2));
          far = Math.Min(far, Math.Max(t1, t2));
        }
        if (near <= far && near < hit.distance) hit = new RaycastHit { collider = collider, distance = near };
      }
      return hit.collider != null;
    }
  }

  public class Collider : Component {
    public bool enabled = true;
  }

  public enum ForceMode { Force, Impulse }

  public class Rigidbody : Component {
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
  }

  public struct ContactPoint {
    public Vector3 point, normal;
    public ContactPoint(Vector3 point, Vector3 normal) { this.point = point; this.normal = normal; }
  }

  /// <summary>What the host sends with OnCollisionEnter: the other object and the contact points.</summary>
  public class Collision {
    public GameObject gameObject { get; private set; }
    public ContactPoint[] contacts { get; private set; }

    public Collision(GameObject other, params ContactPoint[] contacts) {
      gameObject = other;
      this.contacts = contacts;
    }
  }

  public class AudioSource : Behaviour {
    public float volume = 1;
    public int playCount;
    public void Play() { playCount++; }
  }

  public class Material : Object {
    public Color color = Color.white;
    readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
    public void SetTextureScale(string propertyName, Vector2 scale) { textureScales[propertyName] = scale; }
    public Vector2 GetTextureScale(string propertyName) { return textureScales[propertyName]; }
  }

  public class Renderer : Component {
    public bool enabled = true;
    Material shown;
    public Material material { get { return shown ?? (shown = new Material()); } set { shown = value; } }
  }

  public class TextMesh : Component {
    public string text = "";
  }

  public class Light : Behaviour {
    public float intensity = 1;
  }
}
