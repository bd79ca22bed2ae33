// The start, in Unity's place: it builds the scenes its editor would hold, then plays the input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;
using static System.Console;

// The first load takes the prefab out of the scene; objectScript still clones it.
var squarePrefab = new GameObject("Square");
squarePrefab.AddComponent<Collider2D>();

SceneManager.scenes["menu"] = () => {
    new GameObject("GameManager").AddComponent<gamemanager>();
    var menu = new GameObject("Menu");
    menu.AddComponent<UIDocument>().visualTreeAsset = "src/menu.uxml";
    menu.AddComponent<sceneManager>();
};
SceneManager.scenes["game"] = () => {
    var player = new GameObject("Player");
    var movement = player.AddComponent<movement>();
    player.AddComponent<Collider2D>();
    var cam = new GameObject("Camera").AddComponent<Camera>();
    var spawner = new GameObject("Spawner").AddComponent<objectScript>();
    (spawner.squarePrefab, spawner.cam, spawner.movement) = (squarePrefab, cam, movement);
};
SceneManager.LoadScene("menu");

string line;
while (Application.isPlaying && (line = ReadLine()) != null) {
    var keys = line.Split(' ');
    var frames = int.TryParse(keys[^1], out var n) ? n : 1;
    for (var i = 0; i < frames && Application.isPlaying; i++) {
        MonoBehaviour.Frame(keys);
    }
    foreach (var player in Object.FindObjectsOfType<movement>()) {
        WriteLine($"player {player.transform.position} squares {Object.FindObjectsOfType<fall>().Length}");
    }
}
