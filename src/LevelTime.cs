/*
 * Counts down a per-level time limit and writes it to the Text on the same object every frame.
 * Start picks the limit from the "level" PlayerPrefs key and stores it under "Time". Update
 * subtracts frame time, and at zero records the failed state and loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTime : MonoBehaviour
{
	float levelTime;
	float minutes;
	float seconds;
	float hours;
	Text timeText;
	

	// Use this for initialization
	void Start()
	{
		timeText = this.gameObject.GetComponent<Text>();
		setLevelTime();
	}
	
	// Update is called once per frame
	void Update() 
	{
		levelTime -= Time.deltaTime;

		if(levelTime <= 0)
		{
			PlayerPrefs.SetString("levelState","falied");
			PlayerPrefs.Save();
			Application.LoadLevel("GameOver");
		}

		calculateTimeValues();

		string timeString = string.Empty;

		// Hours and minutes are totals, not remainders. For example, 350 s gives minutes 5.83,
		// hours 0.097 and seconds 50, so the text reads "5:50".
		if(hours > 1)
		{
			timeString += (int)hours + ":";
		}
		if(minutes > 1)
		{
			timeString += (int)minutes + ":";
		}
		timeString += ((int)seconds).ToString("00"); 

		timeText.text = timeString;

	}

	void calculateTimeValues()
	{
		minutes = levelTime/60;
		hours = minutes/60;
		seconds = levelTime%60;
	}

	void setLevelTime()
	{
		int level = PlayerPrefs.GetInt("level");

		// A level outside 0 to 10 leaves levelTime at 0, so the first Update ends the level.
		switch(level)
		{
		case 0:
			levelTime = 1000f;
			break;
		case 1:
			levelTime = 350f;
			break;
		case 2:
			levelTime = 350f;
			break;
		case 3:
			levelTime = 380f;
			break;
		case 4:
			levelTime = 350f;
			break;
		case 5:
			levelTime = 350f;
			break;
		case 6:
			levelTime = 350f;
			break;
		case 7:
			levelTime = 350f;
			break;
		case 8:
			levelTime = 350f;
			break;
		case 9:
			levelTime = 700f;
			break;
		case 10:
			levelTime = 700f;
			break;
			
		}

		PlayerPrefs.SetInt("Time",(int)levelTime);

	}
}
