using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, as a fresh load would give it.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Application.LoadLevel("Test");
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Input.acceleration = new Vector3(0, 0, -1);
    }

    protected static GameObject Obj(string name, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.SetActive(active);
        return obj;
    }

    protected static T Add<T>(string name = "Object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>The collider of an object that enters a trigger, tagged as the scene tags it.</summary>
    protected static Collider Entering(string tag, string name = "Entering")
    {
        GameObject obj = new GameObject(name) { tag = tag };
        obj.AddComponent<MeshRenderer>();
        return obj.AddComponent<BoxCollider>();
    }

    /// <summary>What the game logs while the action runs.</summary>
    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { action(); } finally { Console.SetOut(console); }
        return log.ToString();
    }
}
