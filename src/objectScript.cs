/*
 * Spawns falling squares at random x along the camera's top edge until the player's movement
 * reports death. Start launches two coroutines sharing waitTime: timer shortens it each second and
 * fallingObject waits that long between spawns. After death, Update disables every spawned
 * square's fall script each frame and reloads the game scene on R.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class objectScript : MonoBehaviour {

    public GameObject squarePrefab;
    public Camera cam;

    private float horizontalBound;
    private float verticalBound;
    private float waitTime = 1f;
    public List<GameObject> instantiates = new List<GameObject>();

    public movement movement;

    // Start is called before the first frame update
    void Start() {
        // Viewport x 0 is the left edge; the spawn range mirrors it with its negation.
        horizontalBound = cam.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, 0.0f)).x;
        verticalBound = cam.ViewportToWorldPoint(new Vector3(0.0f, 1.0f, 0.0f)).y;
        StartCoroutine(fallingObject());
        StartCoroutine(timer());
    }

    // Update is called once per frame
    void Update() {

        if (movement.death) {
            foreach (GameObject square in instantiates) {
                Debug.Log(square);
                square.GetComponent<fall>().enabled = false;
            }
        }


        if (movement.death && Input.GetKeyDown("r")) {

            SceneManager.LoadScene("game");
        }
    }

    IEnumerator timer() {
        while (!movement.death) {

            if (waitTime > 0.08f) {
                // From 1, steps of 0.04 reach 0.08 after 23 seconds; rounding to two decimals
                // keeps float drift from missing that threshold.
                waitTime = Mathf.Round((waitTime -= 0.04f) * 100.0f) / 100.0f;
            }
            yield return new WaitForSeconds(1);
        }
    }

    IEnumerator fallingObject() {
        while (!movement.death) {
            
            GameObject squar = Instantiate(squarePrefab, new Vector3(Random.Range(-horizontalBound, horizontalBound), verticalBound, 0), Quaternion.identity);
            squar.AddComponent<fall>();
            instantiates.Add(squar);
            yield return new WaitForSeconds(waitTime);
        }
    }

    
}
