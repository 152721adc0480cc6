using UnityEngine;

public class SonidosPelota : MonoBehaviour
{
    public AudioSource soundJefe; //que se escuche cuando golpee el jefe
    public AudioSource pelotaBarra; //cuando la pelota golpea la barra
    public AudioSource pelotaBicho; //es el sonido para todos las partes del bicho
    public AudioSource pelotaLaterales; //sonido para los demas golpes de la pelota
 




    /// <summary>
    /// Tags are checked in the order Enemigo, Nave, Jefe. Every other hit, walls included, plays
    /// pelotaLaterales.
    /// </summary>
    private void OnCollisionEnter(Collision other) 
    {
        if(other.gameObject.CompareTag("Enemigo")) //ESTO ES PARA QUE LA FRECUENCIA DE SONIDO EN EL GOLPE DE PELOTA A TODOS LOS DETALLES DE BICHO SEA DIFERENTE
        {
            // The volume is set back to 1 before each creature hit.
            pelotaBicho.volume = 1;

            pelotaBicho.Play();
        }
         else if(other.gameObject.CompareTag("Nave"))  //ESTO ES PARA QUE LA FRECUENCIA DE SONIDO DE LA PELOTA EN CONTACTO CON LA BARRA SEA MENOS AGUDA
        {
            pelotaBarra.Play();
        }
        else if(other.gameObject.CompareTag("Jefe")) //es cuando golpea diracnonia, jefe numero dos
        {
            soundJefe.Play();
        }
        else
        {
            pelotaLaterales.Play();
        }
    }



}
