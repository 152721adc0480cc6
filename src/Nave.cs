using UnityEngine;
using UnityEngine.SceneManagement;


public class Nave : MonoBehaviour
{
    public float velocidad = 25;

    public float vAcelerometro = 200;

    //Para activar las animaciones de la nave
    public Animator animacion;

    //para el movimiento
    public ControlesTactiles botonIzquierdo;
    public ControlesTactiles botonDerecho;

    private float xMovZero;

    private Vector3 posicionInicial;


    // Use this for initialization
    void Start()
    {
        animacion = GetComponent<Animator>();
        posicionInicial = transform.position;
    }

    // Update is called once per frame
    void Update()
    {

        // On-screen buttons win over the keyboard axis; left wins if both are pressed.
        float moveX = botonIzquierdo.pulsado ? -1 : (botonDerecho.pulsado ? 1 : Input.GetAxisRaw("Horizontal"));

        animacion.SetFloat("EjeHorizontal", moveX);

        //Calculas  la nueva posicion de la nave
        float newPosicionX = transform.position.x + moveX * velocidad * Time.deltaTime;

        //Asignas la nueva posicion a la nave
        transform.position = new Vector3(Mathf.Clamp(newPosicionX, -11f, 11f), transform.position.y, transform.position.z);
    }

    public void Reset()
    {

        animacion.SetTrigger("NaveMuere");
        transform.localScale = new Vector3(1, 1, 1);
        // The position is overwritten on the next line, so only the assignment decides where the
        // ship ends up.
        transform.Translate(posicionInicial * Time.deltaTime);
        transform.position = posicionInicial;
    }


    void OnTriggerEnter(Collider colision)
    {



    }


}
