/*
 * Shows the best level time under the same "Best Time" key that Mundo1Tiempo uses. On each frame
 * where Timer.tiempoMundo1 reaches it, the time is shown as mm:ss and saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class TiempoTotal : MonoBehaviour
{
    private int minutosTotales;
    private int segundosTotales;
    private float tiempoT;
    public Text txtTotalTime;

    void Awake()
    {

    }

    void Start()
    {
        txtTotalTime.text = GetMaxTime().ToString("00000");
    }

    void Update()
    {
        if (Timer.tiempoMundo1 >= GetMaxTime())
        {
            // The next line overwrites this text with the mm:ss form, so the five-digit form never
            // stays on screen.
            txtTotalTime.text = Timer.tiempoMundo1.ToString("00000");
            sumaTiempo();
            SaveTime(Timer.tiempoMundo1);
        }
    }

    public float GetMaxTime()
    {
        // No default is given, so a missing key returns 0.
        return PlayerPrefs.GetFloat("Best Time");
    }

    public void SaveTime(float currentTimers)
    {
        PlayerPrefs.SetFloat("Best Time", currentTimers);
    }

    public void sumaTiempo() //muestra el mejor tiempo en minutos y segundos
    {
        tiempoT = Timer.tiempoMundo1;
        // The cast applies before the division. Example: 125.7 s becomes 125, which gives 2
        // minutes and 5 seconds, shown as 02:05.
        minutosTotales = (int)tiempoT / 60;
        segundosTotales = (int)tiempoT % 60;

        txtTotalTime.text = minutosTotales.ToString("00") + ":" + segundosTotales.ToString("00");
    }
}
