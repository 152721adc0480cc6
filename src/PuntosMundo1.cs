/*
 * Keeps the Tiamat points record under "Best Points Tiamat". It shows the record on start, and on
 * each frame where Puntos.puntosMundo1 reaches it, displays and saves that value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PuntosMundo1 : MonoBehaviour
{
    public Text txtPuntosTiamat;

    
    
    void Awake()
    {
        
    }

    void Start()
    {
        txtPuntosTiamat.text = GetMaxPoints1().ToString("00000");
    }

    void Update()
    {
        if (Puntos.puntosMundo1 >= GetMaxPoints1())
        {
            txtPuntosTiamat.text = Puntos.puntosMundo1.ToString("00000");
            SavePoints1(Puntos.puntosMundo1);
        }
    }

    public float GetMaxPoints1()
    {
        // Stored as a float even though the score is an int. The int converts implicitly when
        // passed to SavePoints1.
        return PlayerPrefs.GetFloat("Best Points Tiamat", 0);

    }

    public void SavePoints1(float currentPoints1)
    {
        PlayerPrefs.SetFloat("Best Points Tiamat", currentPoints1);

    }



}
