/*
 * Watches the enemies parented under this object and, once none remain, awards points, removes the
 * portal object, spawns the recolored particle effect where the portal stood and then removes
 * itself.
 */
using UnityEngine;

public class Puerta : MonoBehaviour
{
    public ParticleSystem particulas;
    public GameObject efectoPuerta;

    private Vector3 PosPuerta1;
    public GameObject puertaEstelar1;
    Puntos puntos;
    public Transform grupoBichos;

    void Start()
    {
        // Saved now because puertaEstelar1 is destroyed before the effect is spawned at this spot.
        PosPuerta1 = puertaEstelar1.transform.position;
        particulas = efectoPuerta.GetComponent<ParticleSystem>();
        puntos = GameObject.Find("GameManager").GetComponent<Puntos>();
        grupoBichos = GetComponent<Transform>();
    }

    void Update()
    {
        if (grupoBichos.childCount <= 0)
        {
            transform.SetParent(null);
            puntos.GanarPuntos();
            Destroy(puertaEstelar1);
            var main = particulas.main;
            main.startColor = Color.magenta;
            particulas.maxParticles = 1000;

            Instantiate(efectoPuerta, PosPuerta1, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
