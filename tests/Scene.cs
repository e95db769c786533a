using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in share static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine, empty PlayerPrefs and fresh statics.</summary>
public abstract class Scene
{
    protected Scene()
    {
        EngineLoop.Clear();
        PlayerPrefs.DeleteAll();
        Console.SetOut(TextWriter.Null);
        AdsManager.Instance.Calls.Clear();
        MainMenu.levels_select = 0;
        GameController.fornext = false;
        CountTarget.count = 0;
        UnityEngine.Random.InitState(1);
    }

    /// <summary>An object with components of the given types, under parent when one is given.</summary>
    protected static GameObject Make(string name, Transform parent = null, params Type[] types)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent;
        foreach (var t in types) go.AddComponent(t);
        return go;
    }

    protected static T Add<T>(string name = "object", Transform parent = null) where T : Component
    {
        return Make(name, parent, typeof(T)).GetComponent<T>();
    }

    /// <summary>An object tagged and named tag, with components of the given types.</summary>
    protected static GameObject Tagged(string tag, params Type[] types)
    {
        var go = Make(tag, null, types);
        go.tag = tag;
        return go;
    }

    protected static GameObject Off(string name = "panel", Transform parent = null)
    {
        var go = Make(name, parent);
        go.SetActive(false);
        return go;
    }
}
