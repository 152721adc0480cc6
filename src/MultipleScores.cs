/*
 * Shows the saved high score on the title screen, first saving Vidas.points as the new high score
 * when it reaches the old one.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultipleScores : MonoBehaviour
{
    /// <summary>
    /// Read when the component is created, before Awake, so it holds the value left by the last
    /// game.
    /// </summary>
    private int newPoints = Vidas.points;
    public Text recordPortada;

    void Awake()
    {
        print("newPonts vale: " + newPoints);
    }

    void Start()
    {
        if (newPoints >= GetMaxScore())
        {
            recordPortada.text = newPoints.ToString();
            SaveScore(newPoints);
        }

        print(GetMaxScore());
        recordPortada.text = "High Score: " + GetMaxScore().ToString();
    }

    void Update()
    {
    }

    public int GetMaxScore()
    {
        return PlayerPrefs.GetInt("Max Points", 0);
    }

    public void SaveScore(int currentPoints)
    {
        PlayerPrefs.SetInt("Max Points", currentPoints);
    }
}
