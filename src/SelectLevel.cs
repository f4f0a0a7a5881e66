/*
 * Drives the level select screen: child 0 of each level button is a lock image, hidden for levels
 * below the saved UnlockLevel. Choosing an unlocked level greys its button, restores the previous
 * one and saves it as LevelNo, which GameController reads after PlayButtonAction loads GamePlay;
 * choosing a locked one shows lockDialouge.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class SelectLevel : MonoBehaviour {

	public  int currentSelectedLevel = 1;
	
	int lastclicked;
	
	public GameObject[] LevelNoImages;
	
	public GameObject lockDialouge;
	
	public GameObject loading;
	public AudioClip audio;

	// Use this for initialization
	void Awake () 
	{
		
	}

	void Start () 
	{
		MoPubAds.showAd (MoPubAds._interstitialOnSelectionId);
		AGameUtils.initAnalytics ();
		MoPubAds.showBanner ();
		lastclicked = 1;
		
		int unlockLevel;
		
		unlockLevel = PlayerPrefs.GetInt ("UnlockLevel");
		
		// A missing key reads as 0, so at least level 1 is unlocked and saved.
		if (unlockLevel == 0)
		{
			unlockLevel = unlockLevel + 1;
			PlayerPrefs.SetInt ("UnlockLevel", unlockLevel);
		}
		print(PlayerPrefs.GetInt ("UnlockLevel"));
		for (int i = 0;i<unlockLevel;i++)
		{
			LevelNoImages[i].transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
		}
		
		// Selecting level 1 at start writes LevelNo 1, so playing without a click starts level 1.
		SelectGameLevel (1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SelectGameLevel(int level)
	{
		// level is 1-based; an enabled lock image means the level is locked.
		if(LevelNoImages[level-1].transform.GetChild(0).gameObject.GetComponent<Image>().enabled)
		{
			lockDialouge.SetActive(true);
		}
		else
		{
			Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);		
			LevelNoImages[lastclicked-1].GetComponent<Image>().color = Color.white;
			
			LevelNoImages[level-1].GetComponent<Image>().color = Color.gray;
			
			lastclicked = level;
			
			PlayerPrefs.SetInt("LevelNo",level);
		}
	
	}

	public void PlayButtonAction()
	{
		Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);		
		loading.SetActive(true);
		Application.LoadLevel ("GamePlay");
	}

	public void OnOk()
	{
		Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);		

		lockDialouge.SetActive(false);
	}


	public void OnBack()
	{
		Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);		
		MoPubAds.showAd (MoPubAds._interstitialOnStartId);
		loading.SetActive(true);
		Application.LoadLevel ("MainMenu");
	}
}
