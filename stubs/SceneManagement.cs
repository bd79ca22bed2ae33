// A stand-in for Unity's SceneManager: Program.cs fills the scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager {
    public static Dictionary<string, Action> scenes = new();

    public static void LoadScene(string name) {
        Object.scene.RemoveAll(g => !g.kept);
        scenes[name]();
    }
}
