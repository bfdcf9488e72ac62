// A plain stand-in for the Unity engine, which doesn't run here: no physics.
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public enum ForceMode { VelocityChange }

public enum KeyCode { Escape }

public class Component
{
    // The loaded scene's components.
    public static List<Component> scene = new();
    GameObject owner;

    public Component() => scene.Add(this);
    public GameObject gameObject { get => owner ??= new GameObject(); set => owner = value; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    /// <summary>
    /// Rotation is ignored and only the tag is copied, whereas Unity clones the whole object.
    /// </summary>
    public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
    {
        // The only prefab is the solid obstacle.
        Transform copy = new Collider { gameObject = new GameObject { tag = original.tag } }.transform;
        copy.position = position;
        return copy;
    }

    /// <summary>
    /// Components are removed at once, while Unity delays destruction to the end of the frame.
    /// </summary>
    public static void Destroy(GameObject g) => scene.RemoveAll(c => c.owner == g);
}

public class Transform : Component
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(float x, float y, float z, ForceMode mode) => velocity += new Vector3(x, y, z);
}

public class Collider : Component
{
}

public class Collision
{
    public Collider collider;
}

public class GameObject
{
    public string tag;
    public Transform transform;
    public GameObject() => transform = new Transform { gameObject = this };

    public static GameObject[] FindGameObjectsWithTag(string tag) =>
        Component.scene.FindAll(c => c is Transform && c.tag == tag).ConvertAll(c => c.gameObject).ToArray();
}

public static class Input
{
    // The lower-case name of the key held this frame.
    public static string key;
    public static bool GetKey(string name) => name == key;
    public static bool GetKey(KeyCode code) => GetKey(code.ToString().ToLower());
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class Time
{
    /// <summary>
    /// The step is fixed here, while in Unity it is each frame's measured time.
    /// </summary>
    public static float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static bool isPlaying = true;
    public static void Quit() => isPlaying = false;
}
