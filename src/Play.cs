/*
 * Starts levels with five lives and a point total set by the target: Fire1 loads Nivel1 and
 * PartidaNueva loads scene 1, both at zero points, while CargaEscena picks points by case.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Play : MonoBehaviour
{

    public static bool cargoDesdeMenu;

    public static bool ultimoNivelAlcanzado;


    void Start()
    {
        AudioListener.volume = 1f;
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            Vidas.vidas = 5;
            Puntos.puntos = 0;
            SceneManager.LoadScene("Nivel1");


            print("Cargo Nivel1");

        }


    }


    /// <summary>
    /// Example: with ScoreScene 6, scene 4 starts at 3000 points and sets cargoDesdeMenu; scene 6
    /// starts at Score.puntosParaEmpezar.
    /// </summary>
    public void CargaEscena(int escenaDestino)
    {
        Vidas.vidas = 5;
        SceneManager.LoadScene(escenaDestino);

        if (escenaDestino == 1)
        {
            Puntos.puntos = 0;

        }
        else if (escenaDestino == LevelUnlock.ScoreScene)
        {
            Puntos.puntos = Score.puntosParaEmpezar;
            ultimoNivelAlcanzado = true;
        }
        else
        {
            Puntos.puntos = (escenaDestino * 1000) - 1000;
            cargoDesdeMenu = true;
        }


    }

    public void PartidaNueva()
    {
        Vidas.vidas = 5;
        Puntos.puntos = 0;
        SceneManager.LoadScene(1);

    }
}
