/*
 * Shows the best score stored under "Max Points Tiamat" and, each frame, replaces and saves it
 * while Puntos.puntos is at least as high.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PanelWorldScores : MonoBehaviour
{

    public Text txtScoreTiamat;



    void Awake()
    {
    }

    void Start()
    {

        print(GetMaxScore());
        // Padded to five digits, so 123 shows as "00123".
        txtScoreTiamat.text = GetMaxScore().ToString("00000");
    }

    // Update is called once per frame
    void Update()
    {
        if (Puntos.puntos >= GetMaxScore())
        {
            txtScoreTiamat.text = Puntos.puntos.ToString("00000");
            SaveScore(Puntos.puntos);
        }
    }

    public int GetMaxScore()
    {
        return PlayerPrefs.GetInt("Max Points Tiamat", 0);
    }

    public void SaveScore(int currentPoints)
    {
        PlayerPrefs.SetInt("Max Points Tiamat", currentPoints);
    }


}
