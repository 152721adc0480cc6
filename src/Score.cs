using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour

{
public Text recordTextPI;
public static int puntosParaEmpezar;
    
    private int newPoints = Vidas.points;
    void Awake()
    {
        
    }

    // Start is called before the first frame update
    void Start()
    {
        // puntosParaEmpezar exposes the stored best score to PuntosParaCadaNivel, which shows it
        // when the last reached level is loaded.
        puntosParaEmpezar = GetMaxScore();

        print(GetMaxScore().ToString());
        recordTextPI.text = GetMaxScore().ToString("00000"); //funcion que me muestra el resultado maximo
    }

    // Update is called once per frame
    void Update()
    {
        // Because of >=, the record is rewritten every frame while the current score equals or
        // beats it. With no saved "Max Points" the best is 0, so any score writes it.
        if (Puntos.puntos >= GetMaxScore()) //condicional de si los puntos que hiciste son mayos por si acaso que de una vez los muestre en pantala (de que no estorbe este script con el timer)
        {
            recordTextPI.text = Puntos.puntos.ToString("00000");
            SaveScore(Puntos.puntos); //se guardan con ese valor solo si obtiene igual o mas tiempo
        }
    }

    public int GetMaxScore()
    {
        return PlayerPrefs.GetInt("Max Points", 0); //se hace con playerPrefs para guardar los mismo datos, aún cerrando la aplicacion
        //se le coloca como predeterminado 0

    }

    public void SaveScore(int currentPoints)
    {
        PlayerPrefs.SetInt("Max Points", currentPoints);

    }


}
