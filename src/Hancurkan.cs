using UnityEngine;

/// <summary>
/// Destroys anything that enters its trigger, whatever its tag.
/// </summary>
public class Hancurkan : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // menghancurkan objek collider
    private void OnTriggerEnter2D(Collider2D col)
    {
        Destroy(col.gameObject);
    }
}
