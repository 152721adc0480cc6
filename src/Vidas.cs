using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class Vidas : MonoBehaviour
{
    public GameObject bonusBomba;
    /// <summary>
    /// Lives are static, so they carry from scene to scene. The value 5 applies once per run.
    /// </summary>
    public static int vidas = 5;
    public static int points;

    private Pelota pelota;
    private Nave nave;
    
    public GameObject panelGameOver;
    //este es el valor del canvas que mostrara las vidas
    public Text textoVidas;


    void Awake()
    {
     pelota = GameObject.Find("Pelota").GetComponent<Pelota>();
     nave = GameObject.Find("Nave").GetComponent<Nave>();   
    }
    // Start is called before the first frame update
    void Start()
    {
        ActualizarMarcadorVidas();
    }
    
    private void ActualizarMarcadorVidas()
    {
        textoVidas.text = vidas.ToString(); //se normaliza el text y se manipula en esta funcion
    }


    public void PerderVida() //funcion que resta las vidas conforme cae la pelota en colisionador suelo
    {
        // This guard keeps later ball falls after game over from going negative or spawning
        // bonuses.
        if (vidas <= 0) //con esto el jugador no tendra numeros negativos
        {
            return;
        }
        vidas--;

        print("Una vida menos"); //es para corroborar si funciona el starttimer en el suelo
        // A bomb bonus spawns on every life lost, including the last.
        InstanciaBonus();
        ActualizarMarcadorVidas(); //es para que el texto sea normalizado con el valor numerico cuando tenga un cambio
        
        

//con esto se le da la condicion de que lleguen a cero y aparezca el panel, de otra manera dejará reinsiar
        if(vidas <= 0) //cero vidas es cuando pierde
        {
            
            
            // Timer reads reloj, adds this level's time and destroys itself.
            Puntos.reloj = true; //es para que cuando pierda se detenga el reloj
            pelota.DetenerMovimiento(); //llama a la funcion dentro de pelota para que se detenga la pelota y el movimiento del objeto
            nave.enabled = false; //es para que no se mueva la nave
           

            // This copies the final score at the moment lives reach zero.
            points = Puntos.puntos; //temporal de los puntos 


            // Invoke uses the method name string. Renaming ActivarPanelGameOver stops the panel.
            Invoke("ActivarPanelGameOver", 2); //es para que tarde dos segundos en actiarse perdiendo (por ello es el metodo Invoke) por si acaso que el jugador se desespere y no de oportunidad de ver su puntaje final, resultados

        }
        else
        {
        nave.Reset(); //se le reinicia su posicion nada mas
        pelota.Reset(); // no se le llama a la funcion stars porque se cambió el proceso de el start en pelotas, la posicion de la pelota se do a donde se encuentra la nave cuando patina...
       }
       

    }

     private void ActivarPanelGameOver() //es para que cuando pierda todas las vidas mande llamar al panel de game over
    {
        panelGameOver.SetActive(true);

    }

    public void InstanciaBonus()
    {
        // The int overload excludes the maximum, so x is a whole number from -12 to 11. The bonus
        // spawns at height 25.
        Vector3 posicionRandom = new Vector3(Random.Range(-12, 12), 25, 0);
        GameObject bonusInstanciado = Instantiate(bonusBomba, posicionRandom, Quaternion.identity);
        Destroy(bonusInstanciado, 20);
    }

   
}
