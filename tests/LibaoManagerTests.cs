/*
 * xUnit checks of LibaoManager against the stubs, where each frame advances the shared clock by
 * 0.1 s. Each test resets static state, builds a manager and drives it through RunFrames,
 * AndroidCall and CloseLibao. It then asserts on libao's visibility, the recorded activity calls,
 * or that a second manager's GameObject ends up destroyed.
 */
using UnityEngine;
using Xunit;

public class LibaoManagerTests
{
    /// <summary>
    /// getInstance, Time.time and told are static and outlive a test, so they are reset before each
    /// Create.
    /// </summary>
    static LibaoManager CleanStart(bool isBlack)
    {
        LibaoManager.getInstance = null;
        Time.time = 0;
        AndroidJavaObject.told.Clear();
        return Example.Create(isBlack);
    }

    [Fact]
    public void TimedPopup()
    {
        LibaoManager manager = CleanStart(false);
        manager.RunFrames(100);
        Assert.False(manager.libao.activeSelf);
        manager = CleanStart(true);
        manager.RunFrames(2.9f);
        Assert.False(manager.libao.activeSelf);
        // Hidden after 2.9 s but shown 0.2 s later, so the black case is expected to show libao
        // around the 3 s mark.
        manager.RunFrames(0.2f);
        Assert.True(manager.libao.activeSelf);
        for (int second = 0; second < 300; second++)
        {
            if (manager.libao.activeSelf)
            {
                manager.CloseLibao();
            }
            manager.RunFrames(1);
        }
        Assert.Equal(6, AndroidJavaObject.told.Count);
    }

    [Fact]
    public void AndroidCallAndClose()
    {
        LibaoManager manager = CleanStart(false);
        manager.AndroidCall("True");
        Assert.True(manager.libao.activeSelf);
        manager.CloseLibao();
        manager.CloseLibao();
        // Assert.Equal compares the recorded calls in order.
        Assert.Equal(new[] { "unityCall qindi", "unityCall reallyQuitGame", "unityCall qindi" }, AndroidJavaObject.told);
        // A value that bool.Parse rejects is expected to throw FormatException.
        Assert.Throws<System.FormatException>(() => manager.AndroidCall("yes"));
    }

    [Fact]
    public void OneManager()
    {
        LibaoManager first = CleanStart(false);
        LibaoManager second = Example.Create(false);
        Assert.Same(first, LibaoManager.getInstance);
        // The cast uses the stub's bool operator, which turns false once DestroyImmediate has
        // marked the object.
        Assert.False((bool)second.gameObject);
    }
}
