/*
 * Reads the active scene's build index at startup, stores it as the unlocked scene in a static
 * field, and writes a world name and a level number into several UI texts. nivelPlaneta picks the
 * world from the index, and CalculoNivel fills every text with the same pair.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene : MonoBehaviour
{
    public Text txtMundo, txtNivelGO, txtNivelLP, txtNivelPI, txtMundoLevelPassed, txtNivelCompleted, txtMundoGO, txtMundoCompletado;
    public int numeroEscena;
    /// <summary>
    /// Static, so the value is shared by all instances and outlives scene loads.
    /// </summary>
    public static int numeroEscenaDesbloqueada;
    void Awake()
    {
    }

    void Start()
    {
        
        numeroEscena = SceneManager.GetActiveScene().buildIndex;
        numeroEscenaDesbloqueada = numeroEscena;

        nivelPlaneta();

    }

    void nivelPlaneta()
    {
        // Scene 15 falls in 11–20, so restar is 10 and the texts read "Level 5" and "Nitharu"; an
        // index above 70 leaves the texts untouched.
        if (numeroEscena >= 0 && numeroEscena <= 10)
        {
            CalculoNivel(0, "Tiamat");
        }
        if (numeroEscena >= 11 && numeroEscena <= 20)
        {
            CalculoNivel(10, "Nitharu");
        }
        if (numeroEscena >= 21 && numeroEscena <= 30)
        {
            CalculoNivel(20, "Bunesh");
        }
        if (numeroEscena >= 31 && numeroEscena <= 40)
        {
            CalculoNivel(30, "Domut");
        }
        if (numeroEscena >= 41 && numeroEscena <= 50)
        {
            CalculoNivel(40, "Drakar");
        }
        if (numeroEscena >= 51 && numeroEscena <= 60)
        {
            CalculoNivel(50, "Nunumt");
        }
        if (numeroEscena >= 61 && numeroEscena <= 70)
        {
            CalculoNivel(60, "Darkam");
        }
    }

    void CalculoNivel(int restar, string planeta)
    {
        

        txtNivelGO.text = "Level " + (numeroEscena - restar);
        txtNivelLP.text = "Level " + (numeroEscena - restar);
        txtNivelPI.text = "Level " + (numeroEscena - restar);
        txtNivelCompleted.text = "Level " + (numeroEscena - restar);


        txtMundo.text = planeta;
        txtMundoLevelPassed.text = planeta;
        txtMundoGO.text = planeta;
        txtMundoCompletado.text = planeta;
    }
}
