/*
 * Tracks the highest unlocked level in ScoreScene, loaded from the "Max Level" preference at
 * start, then raised and saved as Scene.numeroEscenaDesbloqueada catches up.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelUnlock : MonoBehaviour
{
    public static int ScoreScene;

    void Awake()
    {
    }

    void Start()
    {
        ScoreScene = GetMaxLevel();
        print(" Escena desbloqueada en Level Unlock: " + ScoreScene);
    }

    // Update is called once per frame
    void Update()
    {
        // Example: saved 3, unlocked scene 3 and Puntos.masEscena set gives 4, which is saved;
        // clearing masEscena keeps the step to one.
        if (Scene.numeroEscenaDesbloqueada >= GetMaxLevel())
        {
            if (Puntos.masEscena)
            {
                ScoreScene = Scene.numeroEscenaDesbloqueada + 1;
            }
            else
            {
                ScoreScene = Scene.numeroEscenaDesbloqueada;
            }

            SaveLevel(ScoreScene);

            Puntos.masEscena = false;
        }
    }

    public int GetMaxLevel()
    {
        return PlayerPrefs.GetInt("Max Level", 0);
    }

    public void SaveLevel(int currentLevel)
    {
        PlayerPrefs.SetInt("Max Level", currentLevel);
    }

    void OnDestroy()
    {
        DontDestroyOnLoad(this.gameObject);
    }

}
