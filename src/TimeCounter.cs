/*
 * Counts time down each frame and shows minutes and seconds; at 0.4 or below it zeroes the "rate"
 * preference and loads LevelFail.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeCounter : MonoBehaviour {
   
	float TimerForMinutes;
	float TimerForSeconds;
	public float time;
	public Text TimerMinutesText;
	bool isAdDisplayed;
	// Use this for initialization
	void Start() {
		
	}
	
	// Update is called once per frame
	void Update() {
		if (time > 0.4f) {

			time -= Time.deltaTime;

			TimerForMinutes = Mathf.Floor (time /60);
			// For 125 seconds, this gives 2 and 5, shown as "02  :  05".
			TimerForSeconds = Mathf.Floor (time % 60);

			TimerMinutesText.text =TimerForMinutes.ToString("00")+ "  :  "+TimerForSeconds.ToString ("00") ;
		
          
		}
		else if (time < 0.5 ) {
			GameOver ();

		} 


	}
	public void GameOver(){
		PlayerPrefs.SetInt ("rate",0);
		Application.LoadLevel ("LevelFail");

	}
}
