using UnityEngine;
using UnityEngine.SceneManagement;

public class LOadScene : MonoBehaviour
{
    public string NextScene;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    // berpindah scene selajutnya untuk big boss
    public void StageSelanjutNya()
    {
        // NextScene must name a scene that is included in the build.
        SceneManager.LoadScene(NextScene);
    }
}
