/*
 * Runs the gameplay scene: Start reads the saved level number, activates that level's starting
 * marker, puts the boat on it and enables that level's controls through ControlSwitch. OnPause
 * hides the objective panel and whichever of the boat or car controls is showing, remembers which,
 * and after half a second pauses the music and freezes time; OnResume reverses this. OnHome and
 * OnRestart play a click, show an interstitial ad and load a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class GameController : MonoBehaviour {

	public GameObject Boat;
	public GameObject PauseDialog;
    public GameObject BoatSteer;
    public GameObject CarSteer;
    public GameObject CarControle;

    public GameObject boatControle;

	public GameObject[] StartingPosition;
	private int levelNo;
	/// <summary>
	/// Count of parking objectives done this run; reset in Start and raised by ParkingScript on
	/// each park.
	/// </summary>
	public static int AcheivedObjective;
	public ControlSwitch controlswitch;
	public AudioClip audio;
	public GameObject objectiveDai;
	bool boat=false;
	bool car=false;


	// Use this for initialization
	void Awake () 
	{
		MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);	
	}

	IEnumerator stopSound()
	{
		// WaitForSeconds uses scaled time, which is still 1 here, so the music pause and timeScale
		// 0 follow half a second after OnPause.
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("GPSound").GetComponent<AudioSource>().Pause();
		Time.timeScale = 0f;
	}

	void SetBoatPosition()
	{
		// levelNo is 1-based, so level 1 uses StartingPosition[0].
		Boat.transform.position = StartingPosition [levelNo - 1].transform.position;
		Boat.transform.rotation = StartingPosition [levelNo - 1].transform.rotation;
		

	}
	
	void setLevel()
	{
		StartingPosition [levelNo - 1].SetActive (true);
	}
	public void OnHome()
	{
		GameObject.Find("GPSound").GetComponent<AudioSource>().PlayOneShot(audio);
		
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		
		Application.LoadLevel ("MainMenu");
	}
	public void OnRestart()
	{
		GameObject.Find("GPSound").GetComponent<AudioSource>().PlayOneShot(audio);
		
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		
		Application.LoadLevel ("GamePlay");
	}
	public void OnResume()
	{
		// Undoes OnPause, and stops its sound pause if it is still waiting. Only the controls
		// OnPause hid are shown again, and their flags are cleared.
		StopCoroutine("stopSound");
		PauseDialog.SetActive (false);
		
		objectiveDai.GetComponent<Image>().enabled = true;
		
		objectiveDai.transform.GetChild (0).gameObject.SetActive (true);
		
		Time.timeScale = 1f;
		
		GameObject.Find("GPSound").GetComponent<AudioSource>().PlayOneShot(audio);
		GameObject.Find("GPSound").GetComponent<AudioSource>().Play();
        if (boat == true)
        {
            boatControle.SetActive(true);
            
            BoatSteer.SetActive(true);
            boat = false;
        }

        if (car == true)
        {
            CarSteer.SetActive(true);
            
            CarControle.SetActive(true);
            car = false;
        }
	}
	public void OnPause()
	{
		GameObject.Find("GPSound").GetComponent<AudioSource>().PlayOneShot(audio);
		MoPubAds.showAd (MoPubAds._interstitialOnPause);
		AGameUtils.initAnalytics ();
		MoPubAds.hideBanner ();
		
		objectiveDai.GetComponent<Image>().enabled = false;
		
		objectiveDai.transform.GetChild (0).gameObject.SetActive (false);
		PauseDialog.SetActive (true);

        // Records which control set was visible so OnResume re-shows only that one.
        if (BoatSteer.activeInHierarchy == true)
        {
            boat = true;
            boatControle.SetActive(false);
            BoatSteer.SetActive(false);
        }

        if (CarSteer.activeInHierarchy == true)
        {
            car = true;
            
            CarSteer.SetActive(false);
            CarControle.SetActive(false);
        }

		// Started by name so OnResume can cancel it with StopCoroutine("stopSound") if resumed
		// within half a second.
		StartCoroutine("stopSound");
	}

	// Use this for initialization
	void Start () 
	{
		AGameUtils.initAnalytics ();
		MoPubAds.hideBanner ();
		boat = false;
		car = false;
		Time.timeScale = 1f;
		AcheivedObjective = 0;
		levelNo = PlayerPrefs.GetInt ("LevelNo");
		// A missing key reads as 0, which is treated as level 1 and saved back.
		if (levelNo == 0)
		{
			levelNo=levelNo+1;
		}
		PlayerPrefs.SetInt ("LevelNo", levelNo);
		setLevel ();
		SetBoatPosition ();
		controlswitch.EnableControl (levelNo);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

}
