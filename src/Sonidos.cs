using UnityEngine;

/// <summary>
/// Play restarts a clip that is already playing rather than layering a second copy.
/// </summary>
public class Sonidos : MonoBehaviour
{
    public AudioSource sonidoJM;// JETE MUERTO
    public AudioSource sonidoEB; //Explosion bichos
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SonidoJefeMuerto()
    {
        sonidoJM.Play();

    }

    public void SonidoExplosionBicho()
    {
        sonidoEB.Play();
    }
}
