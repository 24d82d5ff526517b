/*
 * Builds a LibaoManager whose stubbed activity answers isBlack from args[0] and runs it for
 * args[1] simulated seconds. It then prints whether libao is shown and the activity calls recorded
 * after AndroidCall and CloseLibao.
 */
using UnityEngine;

public static class Example
{
    public static LibaoManager Create(bool isBlack)
    {
        AndroidJavaObject.answers["isBlack"] = isBlack;
        // AddComponent sends Awake here, before libao is assigned below.
        LibaoManager manager = new GameObject().AddComponent<LibaoManager>();
        manager.libao = new GameObject();
        return manager;
    }

    public static void Main(string[] args)
    {
        LibaoManager manager = Create(bool.Parse(args[0]));
        manager.RunFrames(float.Parse(args[1]));
        System.Console.WriteLine("libao shown: " + manager.libao.activeSelf);
        manager.AndroidCall(args[2]);
        manager.CloseLibao();
        System.Console.WriteLine("activity told: " + string.Join(", ", AndroidJavaObject.told));
    }
}
