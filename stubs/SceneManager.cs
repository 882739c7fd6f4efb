// Stand-in for Unity's scene management: scenes load at the end of a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
    public string name;
}

public static class SceneManager
{
    // The build settings' scenes: each name with what makes its objects
    public static List<(string name, Action make)> buildScenes = new();
    public static List<GameObject> objects = new();
    static Scene active;
    static int next = -1;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName)
    {
        int index = buildScenes.FindIndex(s => s.name == sceneName);
        if (index < 0)
        {
            Debug.Log("Scene '" + sceneName + "' is not in the build settings: not loaded");
        }
        else
        {
            next = index;
        }
    }

    public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;

    // The old scene's objects go and the new one's are made
    public static void Load()
    {
        if (next >= 0)
        {
            active = new Scene { buildIndex = next, name = buildScenes[next].name };
            next = -1;
            objects.Clear();
            Console.WriteLine("Scene " + active.name + " loaded");
            buildScenes[active.buildIndex].make();
        }
    }
}
