using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel : MonoBehaviour
{
    public string NextScene;
    public int ScoreMax;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        // memindahkan ke level selanjutnya jika nilai score melebih score yg telah kita tentukan
        if (Data.Score >= ScoreMax)
        {
            // Data.Score is not reset here, so the next scene starts with the score carried over.
            SceneManager.LoadScene(NextScene);
        }
    }
}
