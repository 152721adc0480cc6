/*
 * Moves the ball: it waits on the ship for a tap, a touch on the background or a five-second
 * countdown, then is launched with a force angled by the ship's tilt. Reset puts it back on the
 * ship and stops it. Hits on the ship add a little force each time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Pelota : MonoBehaviour
{
    public float velocidadInicial = 700f;
    private float velocidadPelota = 1f;



    private bool enJuego;
    private float tiempo = 5;

    private bool ajugar;

    public Text contadorPelota;

    public ControlesTactiles fondoTouch;

    private Vector3 posicionInicial;
    private Vector3 tamañoInicial;
    public Rigidbody rig;
    public Transform nave;
    private Vector3 accelerationDir;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {


        posicionInicial = transform.position;
        rig.constraints = RigidbodyConstraints.FreezeRotation;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down even in play, but is reset to 5 each frame then, so the count only runs
        // while waiting.
        tiempo -= Time.deltaTime;

        if (tiempo <= 0)
        {
            ajugar = true;
        }

        if (!enJuego)
        {
            // Read here, once a frame; FixedUpdate can miss a press between its steps. Not while
            // paused, when no step runs.
            if (Input.GetButtonDown("Fire1") && Time.timeScale > 0) ajugar = true;
            contadorPelota.enabled = (true);
            contadorPelota.color = (Color.white);
            // The "00" format rounds, so 4.6 seconds shows as 05.
            contadorPelota.text = (tiempo.ToString("00"));
        }

        if (enJuego)
        {
            contadorPelota.enabled = (false);
            tiempo = 5;
        }

    }

    void FixedUpdate()
    {


        float speed = Vector3.Dot(rig.velocity, transform.position);

        print(" LA VELOCIDAD ES: " + speed);





        // This if has no braces, so it guards only the launch; the accelerometer check below runs
        // on every physics step.
        if (!enJuego)


            if (Input.GetButtonDown("Fire1") || (!enJuego && fondoTouch.pulsado) || (!enJuego && ajugar))
            {

                // rotation.z is a quaternion component, not degrees; with z at 0.05 and the
                // default speed, velocidadX is -700.
                float naveRotacionZ = this.nave.transform.rotation.z;

                enJuego = true;
                ajugar = false;
                tiempo = 5f;
                rig.isKinematic = false;
                // Detached so the ball moves on its own; Reset parents it back to the ship.
                transform.SetParent(null);
                transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                float velocidadX = (-velocidadInicial * naveRotacionZ) * 20;

                rig.AddRelativeForce(new Vector3(velocidadX, (velocidadInicial * 55), 0) * Time.fixedDeltaTime);

            }

        // accelerometer

        accelerationDir = Input.acceleration;
        // check if acceleration vector squared magnitude is greater or equals 5
        if (accelerationDir.sqrMagnitude >= 5.0f)
        {
            // Input.acceleration is in g, so this pushes while the device feels about 2.24 g or
            // more.
            rig.AddRelativeForce(new Vector3(velocidadInicial, (velocidadInicial * 15), 0) * Time.fixedDeltaTime);
        }
    }

    //para resetear la pelota
    public void Reset()
    {

        transform.position = posicionInicial;

        transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        DetenerMovimiento();

        transform.SetParent(nave);

        enJuego = false;

    }

    public void DetenerMovimiento()
    {
        rig.isKinematic = true;
        rig.velocity = Vector3.zero;
    }




    //cuando la pelota colisiona con el objeto nave, aumentamos la velocidad de la pelota
    public void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.tag == "Nave")
        {
            // Starts at 1, so the first hit adds force (2, 2, 0) and each later hit one more.
            velocidadPelota++;
            print("Aumento Velocidad");
            rig.AddRelativeForce(new Vector3(velocidadPelota, velocidadPelota, 0));
        }

    }
}
