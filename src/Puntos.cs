using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Score and level-end logic. The score fields are static, so they carry over from one level scene
/// to the next. When no creatures are left, it stops the ball and ship, raises the flags and shows
/// a panel after 2 seconds.
/// </summary>
public class Puntos : MonoBehaviour
{
    private Fuegos fuego;
public GameObject bonus;

    public static bool masEscena;
    public static bool reloj;

   
    
    public static int puntosNivelTerminado;
    /// <summary>
    /// Every level scene has its own Puntos instance. Only the static value survives the scene
    /// load.
    /// </summary>
    public static int puntos; // para que no tomem al tiempo, se necesita ser estatica
    public static int puntosMundo1 = 0;
    public Text txtScore;
    public Text txtScorePanelWorldCompleted;
    public Text txtScorePanelGameOver;
    public Text txtScorePanelPassed;

    public GameObject levelPassed;
    public GameObject juegoCompletado;
    public GameObject panelWorldCompleted;
    public SiguienteNivel siguienteNivel;

    //se llama a los otros scripts para desactivar o activar cositas desde este mismo script
    private Nave nave;
    private Pelota pelota;

    public Transform contenedorBichos;

    void Awake()
    {
        // Objects named exactly "Pelota", "Nave" and "GameManager" must exist in the scene.
        // Otherwise Find returns null and the GetComponent call throws.
        pelota = GameObject.Find("Pelota").GetComponent<Pelota>();
        nave = GameObject.Find("Nave").GetComponent<Nave>();


fuego = GameObject.Find("GameManager").GetComponent<Fuegos>();
    




    }
    void Start()
    {
        ActualizarMarcadorPuntos();

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ActualizarMarcadorPuntos() //es para mostrar los puntos en pnatalla
    {
       

        // "00000" pads to five digits, so 42 shows as "00042". Values above 99999 print in full.
        txtScore.text = puntos.ToString("00000");
    
        txtScorePanelGameOver.text = puntos.ToString("00000");
        txtScorePanelPassed.text = puntos.ToString("00000");


        // Only build indices 10, 20 ... 70 have the world-completed score text to fill.
        if(SceneManager.GetActiveScene().buildIndex == 10 || SceneManager.GetActiveScene().buildIndex == 20 || SceneManager.GetActiveScene().buildIndex == 30|| SceneManager.GetActiveScene().buildIndex == 40|| SceneManager.GetActiveScene().buildIndex == 50 || SceneManager.GetActiveScene().buildIndex == 60 || SceneManager.GetActiveScene().buildIndex == 70 )
        {
            txtScorePanelWorldCompleted.text = puntos.ToString("00000");
        }
        print(puntos);

        // childCount counts direct children only. A bonus spawns on every refresh that happens
        // while exactly ten creatures remain.
        if(contenedorBichos.childCount == 10)
        {
            InstanciaBonus();
        }
    }
    public void GanarPuntos() //es para cuando gana, cuando detecta cero bichos en el juego, llama para que aparezca el mensaje de ganador
    {
        ActualizarMarcadorPuntos();




        if (contenedorBichos.childCount <= 0)
        {
            pelota.DetenerMovimiento();
            nave.enabled = false;
            // reloj makes Timer add this level's time and destroy itself. puntosNivelTerminado
            // keeps the score as it stood when the level ended, and PuntosMundo1 shows it as the
            // Tiamat points record.
            reloj = true;
            masEscena = true;
            puntosNivelTerminado = puntos;
            puntosMundo1 = puntosNivelTerminado;

            if(SceneManager.GetActiveScene().buildIndex == 10 || SceneManager.GetActiveScene().buildIndex == 20 || SceneManager.GetActiveScene().buildIndex == 30|| SceneManager.GetActiveScene().buildIndex == 40|| SceneManager.GetActiveScene().buildIndex == 50 || SceneManager.GetActiveScene().buildIndex == 60 || SceneManager.GetActiveScene().buildIndex == 70 )
        {
                // Invoke looks the method up by its name string, so renaming the method stops the
                // panel from showing.
                Invoke("ActivarPanelWorldCompleted", 2);
            }
            else
            {
                Invoke("ActivarPanelLevelPass", 2);
            
            }
            if(SceneManager.GetActiveScene().buildIndex == 70)
            {
                
                print("fuegos artificiales");
                
            }

        }

    }

    public void NextLevel()
    {
        siguienteNivel.ActivarCarga();

    }



    private void ActivarPanelLevelPass() //es para que cuando cumpla la condicion(ganar) mande llamar a un panel ganador
    {
        levelPassed.SetActive(true);

    }


    private void ActivarPanelWorldCompleted() //es para que cuando cumpla la condicion(ganar) mande llamar a un panel ganador
    {
        panelWorldCompleted.SetActive(true);

    }

    public void InstanciaBonus()
    {
        // Random x between -9 and 9, with y and z at 0. An uncollected bonus is removed after 20
        // seconds.
        Vector3 posicionRandom = new Vector3(Random.Range(-9f, 9f), 0, 0);
        GameObject bonusInstanciado = Instantiate(bonus, posicionRandom, Quaternion.identity);
        Destroy(bonusInstanciado, 20);
    }


    
}
