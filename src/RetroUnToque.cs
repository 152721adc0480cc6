/*
 * Enemy destroyed by its first collision or by a psBoom, bala or Pelota trigger; the explosion it
 * leaves is tinted with the sprite's color, and the kill adds puntosBicho points.
 */
using UnityEngine;

public class RetroUnToque : MonoBehaviour
{
    Sonidos sonidos;
    Puntos puntos;
    public GameObject explosion1;
    public ParticleSystem particulas;
    SpriteRenderer colorLadrillo;
    public Color ladCol;

    public int puntosBicho = 10;
    void Awake()
    {
        colorLadrillo = gameObject.GetComponent<SpriteRenderer>();
        particulas = explosion1.GetComponent<ParticleSystem>();
        sonidos = GameObject.Find("SoundManager").GetComponent<Sonidos>();
        puntos = GameObject.Find("GameManager").GetComponent<Puntos>();
    }

    void Start()
    {
        // Read in Start, once Awake has cached the renderer, and used later by Destruccion to tint
        // the explosion.
        ladCol = colorLadrillo.color;
    }
    public void OnCollisionEnter()
    {        
        Destruccion();
    }

    void OnTriggerEnter(Collider colision)
    {
        if(colision.tag == "psBoom" || colision.tag == "bala" || colision.tag == "Pelota")
        {
            sonidos.SonidoExplosionBicho();
            Destruccion();
        }
        
        if (colision.tag == "bala")
        {
            Destroy(colision.gameObject);
        }
    }

    public void Destruccion()
    {
        sonidos.SonidoExplosionBicho();
        // The tint is set on explosion1's ParticleSystem before Instantiate, so the spawned copy
        // starts with this color.
        var main = particulas.main;
        main.startColor = ladCol;
        GameObject explosion = Instantiate(explosion1, transform.position + new Vector3(0, 0, -1), Quaternion.identity);
        Destroy(explosion, 1f);        
        transform.SetParent(null);

        Puntos.puntos += puntosBicho;
        puntos.GanarPuntos();
        Destroy(gameObject);
    }    
}
