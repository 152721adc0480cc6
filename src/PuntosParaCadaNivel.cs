/*
 * At level start, shows a two-second message chosen by how the scene was entered: from the menu,
 * resuming the last level reached, or restarting a scene other than 1. It then clears all three
 * entry flags.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class PuntosParaCadaNivel : MonoBehaviour
{
    public Text txtPuntosSumar;
    private int nivelAhora;
    // Start is called before the first frame update
    void Start()
    {
        nivelAhora = SceneManager.GetActiveScene().buildIndex;



        // The flags are checked in order, so the menu flag wins if more than one is set.
        if (Play.cargoDesdeMenu ==true)
        {
            txtPuntosSumar.text = " + " + Puntos.puntos;
            
            
        }

        else if(Play.ultimoNivelAlcanzado == true)
        {
            txtPuntosSumar.text = "Your SCORE:  " + Score.puntosParaEmpezar;
        }

        else if (MenuPaused.reestart == true && nivelAhora != 1)
        {
            txtPuntosSumar.text = " + " + Puntos.puntos + " Points";
        }
        




        // Scheduled even when no branch matched, so the text field is hidden either way.
        Invoke ("DesactivarTexto",  2);
        // Cleared so that the next scene load sees them unset unless something sets them again.
        Play.cargoDesdeMenu = false;
        Play.ultimoNivelAlcanzado = false;
        MenuPaused.reestart = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }




    void DesactivarTexto()
    {
        txtPuntosSumar.enabled = false;
    }
}
