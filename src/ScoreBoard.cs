/*
 * A top-ten table. On start it inserts one score into ten PlayerPrefs slots named "0HScore" to
 * "9HScore", highest first, then writes all ten slots to the texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreBoard : MonoBehaviour
{
public Text oneRecord;
public Text twoRecord;
public Text threeRecord;
public Text fourRecord;
public Text fiveRecord;
public Text sixRecord;
public Text sevenRecord;
public Text eightRecord;
public Text nineRecord;
public Text tenRecord;

/// <summary>
/// The field initializer reads Puntos.puntos once, when the component is constructed, before Start
/// runs.
/// </summary>
private int newPoints = Puntos.puntos;


// Start is called before the first frame update
void Start()
{

    SumarPuntos();

}

// Update is called once per frame
void Update()
{
    
}

    public void AddScore(int score)
	{
		int newScore = score; 

		// Insertion by carrying down: where the carried score beats a slot, it takes that slot and
		// the old value moves on. Example with slots 50, 30, 10 and a new 40: 50 stays, 40
		// replaces 30, 30 replaces 10, and 10 carries on.
		for (int i = 0; i < 10; i++)  //numeros de hscores mostrados
		{
			if(PlayerPrefs.HasKey(i + "HScore"))
			{
				// The comparison is strict, so a score equal to a slot does not displace it.
				if(PlayerPrefs.GetInt(i + "HScore") < newScore)
				{
					int oldScore = PlayerPrefs.GetInt(i + "HScore");
					PlayerPrefs.SetInt(i + "HScore", newScore);
					newScore = oldScore;
				}
			}
			else
			{
				// An empty slot takes the carried value and the carry drops to 0, so any later
				// empty slots fill with 0.
				PlayerPrefs.SetInt(i + "HScore", newScore); //inicializa un scoreboard con el ultimo score dado el puntaje
				newScore = 0;
			}
			
		}
	}


    public void SumarPuntos()
{

    AddScore(newPoints);
    // GetInt would return 0 for a missing key, but AddScore has already filled all ten slots.
    oneRecord.text = PlayerPrefs.GetInt("0HScore").ToString("00000");
    twoRecord.text = PlayerPrefs.GetInt("1HScore").ToString("00000");
    threeRecord.text = PlayerPrefs.GetInt("2HScore").ToString("00000");
    fourRecord.text = PlayerPrefs.GetInt("3HScore").ToString("00000");
    fiveRecord.text = PlayerPrefs.GetInt("4HScore").ToString("00000");
    sixRecord.text = PlayerPrefs.GetInt("5HScore").ToString("00000");
    sevenRecord.text = PlayerPrefs.GetInt("6HScore").ToString("00000");
    eightRecord.text = PlayerPrefs.GetInt("7HScore").ToString("00000");
    nineRecord.text = PlayerPrefs.GetInt("8HScore").ToString("00000");
    tenRecord.text = PlayerPrefs.GetInt("9HScore").ToString("00000");


}


}
