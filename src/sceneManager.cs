using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UIElements;

public class sceneManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The handlers are added on every enable. The buttons must be named play and quit in the UI
    /// document, or Q returns null.
    /// </summary>
    private void OnEnable() {
        var rootVisualElement = GetComponent<UIDocument>().rootVisualElement;
        var buttonplay = rootVisualElement.Q<Button>("play");
        var quitbutton = rootVisualElement.Q<Button>("quit");

        buttonplay.clicked += () => SceneManager.LoadScene("game");
        quitbutton.clicked += () => Application.Quit();
    }
}
