/*
 * Enemy that takes two hits: each bullet or collision counts one hit worth 10 points and sets it
 * spinning, while a psBoom trigger or a Jefe collision destroys it at once for puntosBicho more.
 */
using UnityEngine;

public class RetroDosToques : MonoBehaviour
{
    public bool siRoto;
    Sonidos sonidos;
    SpriteRenderer imagen;
    public GameObject explosionMorada;
    Puntos puntos;
    int toques;

    public int puntosBicho = 20;
    void Awake()
    {
        sonidos = GameObject.Find("SoundManager").GetComponent<Sonidos>();
        puntos = GameObject.Find("GameManager").GetComponent<Puntos>();
        imagen = GetComponent<SpriteRenderer>();
    }

    private void Update()
    {
        if (siRoto)
        {
            transform.Rotate(0, 140 * Time.deltaTime, 0);
        }
    }

    void OnTriggerEnter(Collider colision)
    {
        if (colision.tag == "psBoom")
        {
            Destroy(colision);
            Destruccion();
        }
        if (colision.tag == "bala")
        {
            DestruccionPorPartes();
        }
    }

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Jefe")
        {
            Destruccion();
            return;
        }
        DestruccionPorPartes();        
    }

    void Rotar()
    {
        if (toques == 1)
        {            
            siRoto = true;            
        }
    }

    public void Destruccion()
    {
        GameObject explosion = Instantiate(explosionMorada, transform.position + new Vector3(0, 0, -1), Quaternion.identity);
        Destroy(explosion,1f);
        Destroy(gameObject);
        // Destroy takes effect at the end of the frame, so the transform is still usable here;
        // detaching makes the parent's childCount drop at once, which is what Puerta's empty check
        // reads.
        transform.SetParent(null);

        Puntos.puntos += puntosBicho; //Cada bichito vale puntos al morir
        puntos.GanarPuntos();
    }
    void DestruccionPorPartes()
    {
        toques++;
        Puntos.puntos += 10;
        puntos.GanarPuntos();
        Rotar();

        sonidos.SonidoExplosionBicho();

        // Second hit ends it: with the default puntosBicho of 20 that is 10 + 10 + 20 = 40 points
        // in all.
        if (toques >= 2)
        {
            Destruccion();
        }
    }
}
