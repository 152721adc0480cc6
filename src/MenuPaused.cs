/*
 * Runs the in-level pause menu: pausing stops time and lowers the sound, resuming restores both,
 * and it also offers restart, quit, return to the title scene and quality and volume settings.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class MenuPaused : MonoBehaviour

{
    public GameObject panelExit;


    public static bool isPaused;
    public bool exit;
    public static bool reestart;

    public GameObject pauseMenu;

    void Start()
    {
        ContinueGame();
        UpdateQualityLabel();
    }

    public void RestartGame()
    {
        reestart = true;
        ContinueGame();
        // The load finishes on the next frame, so GetActiveScene below still gives the current
        // level, whose starting points are set here; build index 3 starts at 2000.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Vidas.vidas = 5;
        Puntos.puntos = SceneManager.GetActiveScene().buildIndex * 1000 - 1000;
    }

    public void ContinueGame()
    {
        isPaused = false;
        pauseMenu.SetActive(false);
        AudioListener.volume = 1f;
        Time.timeScale = 1f;
    }

    public void IncreaseQuality()
    {
        QualitySettings.IncreaseLevel();
        UpdateQualityLabel();
    }

    public void DecreaseQuality()
    {
        QualitySettings.DecreaseLevel();
        UpdateQualityLabel();
    }

    void UpdateQualityLabel()
    {
        int currentQualityLevel = QualitySettings.GetQualityLevel();
        string qualityName = QualitySettings.names[currentQualityLevel];

        pauseMenu.transform.Find("QualityLevel").GetComponent<Text>().text = qualityName;

    }

    public void SetVolume(float value)
    {
        AudioListener.volume = value;
    }

    public void EndGame()
    {
        // EndGame and ExitNo flip the same flag, and the panel follows it.
        exit = !exit;
        panelExit.SetActive(exit);

    }

    public void ExitYes()
    {
        Application.Quit();

        print("Exit");

    }

    public void ExitNo()
    {
        exit = !exit;
        panelExit.SetActive(exit);
    }

    public void OpenPauseMenu()
    {
        pauseMenu.SetActive(true);
    }

    //estas funciones controlan el sonido en el menu de pausa
    public void OffVolume()
    {
        AudioListener.volume = 0f;
    }

    public void OnVolume()
    {
        AudioListener.volume = 1f;
    }

    public void GoPortada()
    {
        Time.timeScale = 1f;
        // Time.timeScale is global and outlives the scene, so it is reset before leaving a paused
        // game.
        SceneManager.LoadScene(0);
    }


    public void EstoyEnPausa()
    {
        OpenPauseMenu();

        isPaused = !isPaused;

        // Each call flips the pause; paused means time stopped and volume at 0.15. pauseMenu ends
        // up shown only while paused, whatever OpenPauseMenu did.
        Time.timeScale = (isPaused) ? 0 : 1;
        AudioListener.volume = (isPaused) ? 0.15f : 1f;
        pauseMenu.SetActive(isPaused);
    }


}
