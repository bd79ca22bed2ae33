using UnityEngine;

public class gamemanager : MonoBehaviour
{
   

    private void Awake() {
        // Kept across scene loads, so Escape still quits after the game scene loads.
        DontDestroyOnLoad(this);
    }

    // Update is called once per frame
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }
    }
}
