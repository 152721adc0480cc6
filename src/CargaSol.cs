/*
 * Starts the level stored in LevelUnlock.ScoreScene with five lives, then sets its starting
 * points.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class CargaSol : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CargaNivelSol()
    {
        Vidas.vidas = 5;
        SceneManager.LoadScene(LevelUnlock.ScoreScene);
        // The load completes on the next frame, so these statics are set before the level's
        // scripts start; level 1 begins at zero, any other at Score.puntosParaEmpezar.
        if (LevelUnlock.ScoreScene == 1)
        {
            Puntos.puntos = 0;
        }
        else if (LevelUnlock.ScoreScene == LevelUnlock.ScoreScene)
        {
            Puntos.puntos = Score.puntosParaEmpezar;
            Play.ultimoNivelAlcanzado = true;
        }
        else
        {
            Puntos.puntos = LevelUnlock.ScoreScene * 1000 - 1000;
            Play.cargoDesdeMenu = true;
        }
    }
}
