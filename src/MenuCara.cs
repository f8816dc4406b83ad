/*
 * Switches the menu between three buttons and an instructions panel, and can load nextScene. The
 * Penggunaan flag records which view is open. Escape goes back to the buttons from the panel, and
 * quits the application from the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuCara : MonoBehaviour
{
    public string nextScene;
    public GameObject Tombol1, Tombol2, Tombol3;
    public GameObject PanelCaraPenggunaan;
    public bool Penggunaan;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Penggunaan == true)
            {
                KeMenuLagi();
            }
            else
            {
                Keluar();
            }
        }
    }

    /// <summary>
    /// Shows the panel and hides the buttons. KeMenuLagi undoes exactly these steps.
    /// </summary>
    public void CaraPenggunaan()
    {
        Penggunaan = true;
        PanelCaraPenggunaan.SetActive(true);
        Tombol1.SetActive(false);
        Tombol2.SetActive(false);
        Tombol3.SetActive(false);
    }

    public void KeMenuLagi()
    {
        Penggunaan = false;
        PanelCaraPenggunaan.SetActive(false);
        Tombol1.SetActive(true);
        Tombol2.SetActive(true);
        Tombol3.SetActive(true);
    }

    public void NextScene()
    {
        SceneManager.LoadScene(nextScene);
    }

    public void Keluar()
    {
        Application.Quit();
    }
}
