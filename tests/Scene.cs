using UnityEngine;
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    /// <summary>
    /// The example's scene, woken, started and one frame on.
    /// </summary>
    public static GameObject[] Load(params string[] args)
    {
        GameObject[] scene = Program.Load(args);
        Program.Start(scene);
        Program.Frame(scene, "");
        return scene;
    }

    /// <summary>
    /// Runs a frame a line and returns what they printed.
    /// </summary>
    public static string Run(GameObject[] scene, params string[] lines)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in lines)
        {
            Program.Frame(scene, line);
        }
        return output.ToString();
    }

    public static GameObject Find(GameObject[] scene, string path)
    {
        string[] names = path.Split('/', 2);
        GameObject root = scene.First(o => o.name == names[0]);
        return names.Length == 1 ? root : root.transform.Find(names[1]).gameObject;
    }
}
