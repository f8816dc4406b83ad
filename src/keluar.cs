/*
 * Pauses and resumes the game by setting Time.timeScale to 0 or 1 and showing or hiding
 * panelPause. Escape switches between the two states. KeMenu and Keluar set the time scale back to
 * 1 first, so whatever runs next does not stay frozen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class keluar : MonoBehaviour
{
    public GameObject panelPause;
    public bool Pause;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Pause == true)
            {
                DiResume();
            }
            else
            {
                DiPause();
            }
        }
    }

    public void DiResume()
    {
        Time.timeScale = 1;
        panelPause.SetActive(false);
        Pause = false;
    }

    public void DiPause()
    {
        Time.timeScale = 0;
        Pause = true;
        panelPause.SetActive(true);
    }

    public void KeMenu()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("Menu");
    }

    public void Keluar()
    {
        Time.timeScale = 1;
        Application.Quit();
    }
}
