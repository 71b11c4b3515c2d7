// A plain stand-in for the Unity engine: one static scene and its frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : System.Attribute { }
public struct AnimatorStateInfo { }
public class Animator : Component { }
public class ScriptableObject : Object { }
public record WaitForSeconds(float seconds);

public class Object
{
    internal static readonly List<Object> scene = new();
    public string name { get; set; }
    public static T FindObjectOfType<T>() => scene.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes at once; Unity destroys only after the current update loop.
    /// </summary>
    public static void Destroy(Object obj) => scene.RemoveAll(o => o == obj || (o as Component)?.gameObject == obj);
}

public class StateMachineBehaviour : ScriptableObject
{
    public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
}

public class GameObject : Object
{
    public GameObject(string name) => this.name = name;
    /// <summary>
    /// Does nothing, unlike Unity, where deactivating stops the object's Update calls.
    /// </summary>
    public void SetActive(bool value) { }
    /// <summary>
    /// Looks only at this object's own components; Unity also searches its children.
    /// </summary>
    public T GetComponentInChildren<T>() => scene.OfType<T>().FirstOrDefault(c => (c as Component).gameObject == this);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { name = name, gameObject = this };
        scene.Add(component);
        Engine.Call(component, "Awake");
        return component;
    }
}

public class Component : Object { public GameObject gameObject { get; internal set; } }

public class MonoBehaviour : Component
{
    internal bool started;

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Any yield other than WaitForSeconds is due now, so it may resume in the same frame;
            // Unity waits for the next frame.
            Engine.waiting.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }
}

public class AudioSource : Component { public void Play() => Debug.Log(name + " plays its sound"); }

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
    public static void LogError(object message) => Log("Error: " + message);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Time { public static float deltaTime, time; }

public static class Engine
{
    internal static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> waiting = new();

    internal static void Call(object target, string method) => target.GetType()
        .GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);

    public static void Run(float seconds)
    {
        for (Time.deltaTime = 0.02f; seconds > 0; seconds -= Time.deltaTime)
        {
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Object.scene.OfType<MonoBehaviour>().ToList())
            {
                if (!behaviour.started)
                {
                    Call(behaviour, "Start");
                }
                behaviour.started = true;
                Call(behaviour, "Update");
            }
            foreach (var waiter in waiting.Where(w => w.due <= Time.time).ToList())
            {
                waiting.Remove(waiter);
                waiter.owner.StartCoroutine(waiter.routine);
            }
        }
    }
}
