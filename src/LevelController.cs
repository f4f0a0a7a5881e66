/*
 * Runs the screen shown after a level ends, reading and writing the PlayerPrefs keys
 * "UnlockLevel", "LevelNo", "rate" and the remove-ads key. Start may swap the complete panel for
 * the rate panel, shows an interstitial and hides the remove-ad button once ads are removed.
 * Button handlers either reload a scene or close the rate panel back to the complete panel.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {
	public GameObject loading;
	public GameObject rate;
	public GameObject complete;
	public GameObject removeAdBtn;

    void Awake()
    {
    }

	// Use this for initialization
	void Start () {

        print("in complete" + PlayerPrefs.GetInt("UnlockLevel"));
        // A "rate" value of 2 shows the prompt, and resetting it to 0 keeps the prompt from
        // reappearing on later visits until the key is set to 2 again.
        if(PlayerPrefs.GetInt("rate") == 2)
        {
            complete.SetActive(false);
            rate.SetActive(true);
            PlayerPrefs.SetInt("rate", 0);
        }

        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);

		AGameUtils.initAnalytics();

        if (PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs, 0) == 1)
        {
            removeAdBtn.SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnNext(){

		loading.SetActive(true);

		int unlockLevel = PlayerPrefs.GetInt ("UnlockLevel");
        print("before next" + unlockLevel);

		int currentLevel = PlayerPrefs.GetInt("LevelNo");
		// With UnlockLevel 4 and LevelNo 3, LevelNo becomes 4. At LevelNo 10 only the second
		// branch runs and wraps to 1. With nothing newer unlocked, the same level is replayed.
		if(unlockLevel > currentLevel && currentLevel < 10)
		{
			PlayerPrefs.SetInt("LevelNo",currentLevel + 1);
		}
		if(currentLevel == 10)
		{
			PlayerPrefs.SetInt("LevelNo",1);
		}
		//nextlevel
		Application.LoadLevel("GamePlay");
	}
	public void OnRestart(){
		
		loading.SetActive(true);
		//nextlevel
		Application.LoadLevel("GamePlay");
	}
	public void OnHome(){
		
		loading.SetActive(true);
		// Main Menu
		Application.LoadLevel("MainMenu");
	}
	public void ButtonSound(AudioClip audio){
		
		Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);
	}
	public void OnFeedback(){
		
		rate.SetActive(false);
		complete.SetActive(true);
		AGameUtils.SendFeedbackMail ();
	}
	public void Onreview(){

		rate.SetActive(false);
		complete.SetActive(true);
		AGameUtils.rateUsLink();
	}
	public void OnNo(){
		
		rate.SetActive(false);
		complete.SetActive(true);
	}
}
