/*
 * Floor trigger for the ball. When an object tagged "Pelota" enters, it spawns an effect, plays a
 * sound, takes a life through Vidas and sets the static destruirBonus flag.
 */
using UnityEngine;

public class Suelo : MonoBehaviour
{


    public AudioSource sonidoSuelo;

    public static bool destruirBonus = false;

    public Transform posicionPelota;
    public GameObject particulaPelota;

    public Vidas vidas;
    private int pelotasEnjuego;

   


    private void OnTriggerEnter(Collider colision)
    {

        if (colision.tag == "Pelota")
        {
            // The effect is placed 0.7 above posicionPelota, not above the colliding object.
            Vector3 posicionFX = posicionPelota.position + new Vector3(0, .7f, 0);

            Instantiate(particulaPelota, posicionFX, Quaternion.identity);
            
            sonidoSuelo.Play();

            vidas.PerderVida(); //este es el llamado de la funcion PerderVida

            destruirBonus = true;

        }
    }


}
