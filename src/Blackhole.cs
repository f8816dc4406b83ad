using UnityEngine;

public class Blackhole : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins clockwise at 160 degrees per second, independent of frame rate.
        transform.Rotate(0f, 0f, -160f * Time.deltaTime);
    }
}
