using UnityEngine;
using UnityEngine.SceneManagement;

public class Tunggu : MonoBehaviour
{
    private float timer;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Counts scaled time. Once past 2 seconds, the score is reset and the game returns to
        // Menu.
        timer += Time.deltaTime;
        if (timer > 2)
        {
            Data.Score = 0;
            SceneManager.LoadScene("Menu");
        }
    }
}
