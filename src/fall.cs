using UnityEngine;

public class fall : MonoBehaviour
{
    public bool sex = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Falls 2 units per second in local space, independent of frame rate.
        transform.Translate(Vector3.down * 2f * Time.deltaTime);
    }
}
