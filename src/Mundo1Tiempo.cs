/*
 * Shows the stored "Best Time" record on start, and on each frame where Timer.tiempoMundo1 reaches
 * or passes it, displays and saves that value as the new record.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mundo1Tiempo : MonoBehaviour
{
    public Text txtTimeTiamat;

    void Awake()
    {

    }

    void Start()
    {
        txtTimeTiamat.text = GetMaxTime().ToString("00000");
    }

    void Update()
    {
        // With no saved record GetMaxTime returns 0, so any non-negative time passes and is
        // written again on every frame.
        if (Timer.tiempoMundo1 >= GetMaxTime())
        {
            txtTimeTiamat.text = Timer.tiempoMundo1.ToString("00000");
            SaveTime(Timer.tiempoMundo1);
        }
    }

    public float GetMaxTime()
    {
        return PlayerPrefs.GetFloat("Best Time", 0);
    }

    public void SaveTime(float currentTimers)
    {
        PlayerPrefs.SetFloat("Best Time", currentTimers);
    }
}
