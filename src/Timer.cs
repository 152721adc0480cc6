using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level clock comes from Time.timeSinceLevelLoad and restarts at every scene load. The static
/// totals carry across scenes.
/// </summary>
public class Timer : MonoBehaviour
{
    public static float tiempoParcial = 0;
    public Text txtTiempoGameOver;
    public Text txtTiempoWorldCompleted;
    public Text txtReloj; //es el reloj que se esta visualizando en todo el nivel
    public Text txtTiempoNextLevel;

    private int minutos;
    private int segundos;
    private int minutosTotales;
    private int segundosTotales;
    public static float tiempoTotal;
    public static float tiempoMundo1;
    private float tiempoTodosNiveles;

    public static float tiempoEnSegundos;
    public float ultimoTiempo;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
         // The clock is refreshed first, so the time added below is this frame's value.
         ActualizarReloj();
        if(Puntos.reloj)//is reloj estatic) es un condicional para que se detenga el cronometro cuando se pierda el nivel
        {
            // Destroy is deferred to the end of the frame. The rest of Update still runs, adds the
            // time and shows the new total. OnDestroy then copies the level time. Only this
            // component goes: the object it shares with Puntos and Vidas stays.
            Destroy(this);
                tiempoParcial += tiempoEnSegundos; //es para sumar los tiempos/ o en este caso el tiempo de cada nivel
                
        }
        
  
        sumaTiempo();
        // The flag is cleared in the same frame it was seen, so the level time is added to
        // tiempoParcial only once.
        Puntos.reloj= false;


    }

    public void ActualizarReloj() //es par la funcion de actualizar el reloj en el canvas, asi veo el tiempo en cada parte del nivel
    {

        tiempoEnSegundos = Time.timeSinceLevelLoad;
        minutos = (int)tiempoEnSegundos / 60; 
        segundos = (int)tiempoEnSegundos % 60;
      


        //comando que muestra el reloj en la pantalla(texto)
        txtReloj.text = minutos.ToString("00") + ":" + segundos.ToString("00"); 
        txtTiempoNextLevel.text = minutos.ToString("00") + ":" + segundos.ToString("00"); 


        

        
        
    }


    public void sumaTiempo() // en esta funcion se lleva el reloj del ultimo juego con la parte de tiempo total yse le agrega los segundos del ultimo reloj
    {

        // The total covers finished levels only. The running level is not included.
        tiempoTotal = tiempoParcial; //le damos el valor a la variable estatica
        minutosTotales = (int)tiempoTotal / 60;
        segundosTotales = (int)tiempoTotal % 60;

        txtTiempoGameOver.text = minutosTotales.ToString("00") + ":" + segundosTotales.ToString("00");
        txtTiempoWorldCompleted.text = minutosTotales.ToString("00") + ":" + segundosTotales.ToString("00");



    }

    void OnDestroy() //es cuando se destruya al cronometro, tome el valor antes para posterior manipularlo en el timerworld2
    {
        TiempoMundos();

    }

    void TiempoMundos()
    {
        // This is the last level's own time, not a sum. OnDestroy also runs when the scene
        // unloads, so leaving a level sets it too.
        tiempoMundo1 = tiempoEnSegundos;
        print("El tiempo en segundos del primer nivel en ONDESTROY es :" + tiempoMundo1);
    }
}
