/*
 * Moves the object from raw input, faster while Left Shift is held, and freezes it once any 2D
 * trigger is entered by setting the public death flag, which objectScript reads.
 */
using UnityEngine;

public class movement : MonoBehaviour {

    private float horizontalV, verticalV;
    public float velocity;
    public bool death = false;

    // Start is called before the first frame update
    void Start() {

    }

    // Update is called once per frame
    void Update() {

        if (!death) {
            if (Input.GetKey(KeyCode.LeftShift)) {
                velocity = 4;
            }
            else {
                velocity = 2;
            }

            // With a full axis of 1, velocity 2 and a 0.02 s frame, this moves 0.04 units.
            horizontalV = Input.GetAxisRaw("Horizontal") * velocity * Time.deltaTime;
            verticalV = Input.GetAxisRaw("Vertical") * velocity * Time.deltaTime;

            transform.Translate(horizontalV, verticalV, 0);
        }
    }

    private void OnTriggerEnter2D(Collider2D collider) {
        Debug.Log("yo");
        death = true;
    }
}
