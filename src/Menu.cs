/*
 * Runs the level-select screen: it locks all ten level buttons, unlocks those up to
 * LevelUnlock.ScoreScene, and opens the planet that holds the reached level. Each planet has a
 * model and a level panel; ActivarPlanetas shows one pair and hides the rest, and
 * ControlPlanetas3d calls the per-planet methods on clicks.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class Menu : MonoBehaviour
{

    /// <summary>
    /// Index i of Niveles and of Candados belong to the same level.
    /// </summary>
    public Button[] Niveles = new Button[10];
    public GameObject[] Candados = new GameObject[10];

    public GameObject menuPlanetas;
    public GameObject menuEscenas;

    public GameObject tiamat;
    public GameObject nitaharu;
    public GameObject bunesh;
    public GameObject domut;
    public GameObject drakar;
    public GameObject nunumt;
    public GameObject dark;

    public GameObject tiamatLevels;
    public GameObject nitaharuLevels;
    public GameObject buneshLevels;
    public GameObject domutLevels;
    public GameObject drakarLevels;
    public GameObject nunumtLevels;
    public GameObject darkLevels;

    private int nivelAlcanzado;

    public static bool isPaused;

    void Awake()
    {
        // Awake locks everything so Start only has to unlock.
        foreach (Button nivel in Niveles)
        {
            nivel.interactable = false;
        }

        foreach (GameObject candado in Candados)
        {
            candado.SetActive(true);
        }
    }

    void Start()
    {

        nivelAlcanzado = LevelUnlock.ScoreScene;
        // All models are hidden so the toggle in ActivarPlanetaNivel shows the chosen planet
        // instead of hiding it; level panels keep the state they have in the scene.
        bunesh.SetActive(false);
        nitaharu.SetActive(false);
        nunumt.SetActive(false);
        domut.SetActive(false);
        drakar.SetActive(false);
        tiamat.SetActive(false);
        dark.SetActive(false);


        Niveles[0].interactable = true;

        Candados[0].SetActive(false);

        print("Nivel alcanzado en Menu " + LevelUnlock.ScoreScene);

        ActivarPlanetaNivel();

        // Example: ScoreScene 4 unlocks indices 3, 2 and 1, plus index 0 above. ScoreScene must be
        // at most 10 here, or Niveles[i] is out of range.
        for (int i = LevelUnlock.ScoreScene - 1; i > 0; i--)
        {
            Niveles[i].interactable = true;
            Candados[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }






    public void Activarbunesh()
    {
        ActivarPlanetas(bunesh, buneshLevels);
    }

    public void Activarnitaharu()
    {
        ActivarPlanetas(nitaharu, nitaharuLevels);
    }

    public void Activarnunumt()
    {
        ActivarPlanetas(nunumt, nunumtLevels);
    }

    public void Activardomut()
    {
        ActivarPlanetas(domut, domutLevels);
    }

    public void Activardrakar()
    {
        ActivarPlanetas(drakar, drakarLevels);
    }

    public void Activartiamat()
    {
        ActivarPlanetas(tiamat, tiamatLevels);
    }

    public void Activardark()
    {
        ActivarPlanetas(dark, darkLevels);
    }

    /// <summary>
    /// The model and its level panel are toggled separately: if hidden, all others of that kind are
    /// hidden and it is shown; if shown, only it is hidden, so a second click closes the planet.
    /// </summary>
    public void ActivarPlanetas(GameObject pActivo, GameObject nActivo)
    {
        if (!pActivo.activeInHierarchy)
        {
            bunesh.SetActive(false);
            nitaharu.SetActive(false);
            nunumt.SetActive(false);
            domut.SetActive(false);
            drakar.SetActive(false);
            tiamat.SetActive(false);
            dark.SetActive(false);

            pActivo.SetActive(true);
        }
        else { pActivo.SetActive(false); }

        if (!nActivo.activeInHierarchy)
        {
            buneshLevels.SetActive(false);
            nitaharuLevels.SetActive(false);
            nunumtLevels.SetActive(false);
            domutLevels.SetActive(false);
            drakarLevels.SetActive(false);
            tiamatLevels.SetActive(false);
            darkLevels.SetActive(false);

            nActivo.SetActive(true);
        }
        else
        {
            nActivo.SetActive(false);
        }





    }

    /// <summary>
    /// Bands of ten pick the planet, so 15 gives Nitaharu; the bands do not overlap, so at most one
    /// opens, and a level outside 0 to 70 opens none.
    /// </summary>
    void ActivarPlanetaNivel()
    {
        if (nivelAlcanzado >= 0 && nivelAlcanzado <= 10)
        {
            Activartiamat();
        }
        if (nivelAlcanzado >= 11 && nivelAlcanzado <= 20)
        {
            Activarnitaharu();
        }
        if (nivelAlcanzado >= 21 && nivelAlcanzado <= 30)
        {
            Activarbunesh();
        }
        if (nivelAlcanzado >= 31 && nivelAlcanzado <= 40)
        {
            Activardomut();
        }
        if (nivelAlcanzado >= 41 && nivelAlcanzado <= 50)
        {
            Activardrakar();
        }
        if (nivelAlcanzado >= 51 && nivelAlcanzado <= 60)
        {
            Activarnunumt();
        }
        if (nivelAlcanzado >= 61 && nivelAlcanzado <= 70)
        {
            Activardark();
        }
    }
}
