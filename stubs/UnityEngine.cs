// Stand-in for the hosts that do not run here: Unity and the Android activity.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    bool destroyed;

    public static implicit operator bool(Object obj)
    {
        return obj != null && !obj.destroyed;
    }

    public static void DestroyImmediate(Object obj)
    {
        obj.destroyed = true;
    }

    /// <summary>
    /// Empty here; Unity keeps the object across scene loads.
    /// </summary>
    public static void DontDestroyOnLoad(Object obj)
    {
    }
}

public class GameObject : Object
{
    public bool activeSelf;

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        T component = new T();
        component.gameObject = this;
        component.Send("Awake");
        return component;
    }
}

public static class Time
{
    public static float time;
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;
    string invoked = "Start";
    float due;

    /// <summary>
    /// Holds one pending call, replacing any earlier one; Unity queues each Invoke.
    /// </summary>
    public void Invoke(string methodName, float time)
    {
        invoked = methodName;
        due = Time.time + time;
    }

    internal void Send(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public void RunFrames(float seconds)
    {
        for (float end = Time.time + seconds; Time.time < end && gameObject; Time.time += 0.1f)
        {
            if (Time.time >= due)
            {
                due = float.MaxValue;
                Send(invoked);
            }
            Send("Update");
        }
    }
}

public class AndroidJavaObject : System.IDisposable
{
    public static Dictionary<string, object> answers = new();
    public static List<string> told = new();

    /// <summary>
    /// Ignores the field name and returns this object.
    /// </summary>
    public T GetStatic<T>(string fieldName)
    {
        return (T)(object)this;
    }

    public void Call(string methodName, object arg)
    {
        told.Add(methodName + " " + arg);
    }

    public T Call<T>(string methodName)
    {
        return (T)answers[methodName];
    }

    public void Dispose()
    {
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    public AndroidJavaClass(string className)
    {
    }
}
