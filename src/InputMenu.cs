/*
 * Drives the main menu's score, help, config and exit panels, keeping at most one open, and the
 * quality and volume settings with their text labels. Each frame it publishes in
 * panelesMenuActivos whether any of those four panels is visible, which ControlPlanetas3d reads to
 * block planet clicks. Settings changes go straight to Unity's global QualitySettings and
 * AudioListener and then refresh the labels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InputMenu : MonoBehaviour
{
    public bool score;
    public bool help;
    public bool config;
    public bool exit;

    public GameObject menuConfig;
    public GameObject panelHelp;
    public GameObject panelShare;
    public GameObject panelScore;
    public GameObject panelExit;

    /// <summary>
    /// Static, so it is shared by every InputMenu and readable without a reference.
    /// </summary>
    public static bool panelesMenuActivos;


    public GameObject[] panelesMenu = new GameObject[4];


    // Use this for initialization
    void Start()
    {
        // Fills the labels from the current global settings, which may have been changed in
        // another scene.
        UpdateQualityLabel();
        UpdateVolumeLabel();
    }

    // Update is called once per frame
    void Update()
    {
        if (panelScore.activeInHierarchy == true || panelHelp.activeInHierarchy == true || menuConfig.activeInHierarchy == true || panelExit.activeInHierarchy == true)
        {
            panelesMenuActivos = true;
        }
        else
        {
            panelesMenuActivos = false;
        }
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

    public void SetVolume(float value)
    {
        AudioListener.volume = value;
        UpdateVolumeLabel();
    }

    public void OffVolume()
    {
        AudioListener.volume = 0f;
        UpdateVolumeLabel();
    }

    public void OnVolume()
    {
        AudioListener.volume = 1f;
        UpdateVolumeLabel();
    }

    void UpdateQualityLabel()
    {
        int currentQualityLevel = QualitySettings.GetQualityLevel();
        string qualityName = QualitySettings.names[currentQualityLevel];

        // The label is a child named QualityLevel under menuConfig; it shows the level's name, not
        // its number.
        menuConfig.transform.Find("QualityLevel").GetComponent<Text>().text = qualityName;

    }

    void UpdateVolumeLabel()
    {
        // Volume runs from 0 to 1 and is shown as a rounded percent, so 0.756 gives "76%".
        float volumeValue = AudioListener.volume * 100;
        menuConfig.transform.Find("MasterVolume").GetComponent<Text>().text = volumeValue.ToString("f0") + "%";


    }





    public void Play()
    {
    }

    public void PanelScores()
    {
        ActivoDesactivo(panelScore, panelHelp, menuConfig, panelExit);
    }

    public void PanelHelp()
    {
        ActivoDesactivo(panelHelp, panelScore, menuConfig, panelExit);
    }

    public void PanelConfig()
    {
        ActivoDesactivo(menuConfig, panelHelp, panelScore, panelExit);
    }

    public void EndGame()
    {
        ActivoDesactivo(panelExit, panelHelp, menuConfig, panelScore);
    }

    public void ExitYes()
    {
        Application.Quit();

    }

    public void ExitNo()
    {
        panelExit.SetActive(false);

    }

    /// <summary>
    /// Opening a panel closes the other three; pressing the same button again only closes it, so at
    /// most one of the four is open.
    /// </summary>
    public void ActivoDesactivo(GameObject panelActivo, GameObject panel1, GameObject panel2, GameObject panel3)
    {

        if (!panelActivo.activeInHierarchy)
        {
            panelActivo.SetActive(true);
            panel1.SetActive(false);
            panel2.SetActive(false);
            panel3.SetActive(false);
        }
        else
        {
            panelActivo.SetActive(false);
        }
    }

}
