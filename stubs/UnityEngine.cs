// A plain stand-in for the Unity engine: only the members that the code here calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static readonly Vector3 up = new(0, 1, 0), down = new(0, -1, 0);
    public static readonly Vector3 left = new(-1, 0, 0), right = new(1, 0, 0);
    public override string ToString() => $"({x}, {y}, {z})";
}

public class Transform { public Vector3 position; }

public class GameObject {
    public static readonly List<GameObject> All = new();
    readonly List<Component> components = new();
    public readonly Transform transform = new();
    public bool activeSelf = true;
    public int layer;

    public GameObject() { All.Add(this); }

    /// <summary>
    /// Unlike Unity, which runs Awake and OnEnable on a newly added script, this stub only attaches
    /// the component, so callers must run Awake and Start themselves.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Only the flag changes here, while Unity also runs OnEnable or OnDisable and affects child
    /// objects.
    /// </summary>
    public void SetActive(bool value) { activeSelf = value; }
}

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Collider : Component { public bool enabled = true; }

public class Sprite { public string name; }

public class SpriteRenderer : Component { public Sprite sprite; }

public class Animator : Component {
    string state;
    public void Play(string stateName) { state = stateName; }
    /// <summary>
    /// layerIndex is ignored in this stub, while Unity reports the state of the given layer.
    /// </summary>
    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new() { name = state };
}

public struct AnimatorStateInfo {
    internal string name;
    public bool IsName(string name) => this.name == name;
}

public static class Time { public static float deltaTime; }

public enum KeyCode { C }

public static class Input {
    public static KeyCode? KeyDown, KeyUp;
    public static bool GetKeyDown(KeyCode key) => KeyDown == key;
    public static bool GetKeyUp(KeyCode key) => KeyUp == key;
}

public static class LayerMask {
    static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null, "Triggers" };
    public static int NameToLayer(string layerName) => Array.IndexOf(names, layerName);
}

public struct RaycastHit { public Collider collider; }

public static class Physics {
    // Each collider is a ball of radius 0.5 around its object; direction is a unit vector.
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) {
        hitInfo = default;
        foreach (var o in GameObject.All) {
            var collider = o.GetComponent<Collider>();
            Vector3 p = o.transform.position;
            float x = p.x - origin.x, y = p.y - origin.y, z = p.z - origin.z;
            var along = x * direction.x + y * direction.y + z * direction.z;
            if (collider != null && collider.enabled && o.activeSelf && (layerMask & 1 << o.layer) != 0
                && along >= 0 && along <= maxDistance && x * x + y * y + z * z - along * along <= 0.25f) {
                maxDistance = along;
                hitInfo.collider = collider;
            }
        }
        return hitInfo.collider != null;
    }
}
