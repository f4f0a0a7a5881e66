/*
 * Runs the main menu. Awake enables ad logging, sets up the top-left banner and preloads the
 * selection interstitial. Start then shows the banner and hides the remove-ad button if ads were
 * removed. Pressing Escape shows the interstitial and opens the exit prompt, whose Yes quits and
 * No closes it.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {

	public GameObject exitmenu;
	public GameObject removeAdBtn;

    void Awake()
    {
        MoPubAds.showLogs(true);
        MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
        MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
    }
	// Use this for initialization
	void Start () {

		AGameUtils.initAnalytics ();

		// banner add
		MoPubAds.showBanner();

        if (PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs, 0) == 1)
            removeAdBtn.SetActive(false);
	}
    public void OnPlay()
    {
        Application.LoadLevel("LevelSelection");
    }
	public void OnMoreApps(){
		
		Application.OpenURL(AGameUtils.MORE_APPS_URL);
	}
	public void OnYes(){
		
		Application.Quit();
	}
	public void OnNo(){
		
		exitmenu.SetActive(false);
	}
	public void ButtonSound(AudioClip audio){
		
		Camera.main.GetComponent<AudioSource>().PlayOneShot(audio);
	}
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
            exitmenu.SetActive(true);
        }
    }

}
