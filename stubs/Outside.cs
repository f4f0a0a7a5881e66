// Stand-ins for the outside code the scripts use: the ads plug-in (MoPubAds, MoPubAdPosition), the
// maker's analytics and links (AGameUtils), the vehicle physics package (EVP.VehicleController and
// its tire effect classes), the on-screen input package (CnControls.CnInputManager), and the
// PlayMaker and HOTween namespaces that are only named in usings. No ad is shown: each ad call
// prints what it would show; nothing here sets the remove-ads key, so the game stays unpaid.
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public const string _bannerAdUnitId = "banner";
	public const string _interstitialOnSelectionId = "interstitial-selection";
	public const string _interstitialOnGpEndId = "interstitial-gameplay-end";
	public const string _interstitialOnPause = "interstitial-pause";
	public const string _interstitialOnStartId = "interstitial-start";
	/// <summary>PlayerPrefs key that a paid remove-ads purchase would set to 1.</summary>
	public const string _RemoveAdPrefs = "RemoveAds";

	public static void showLogs(bool enable) { }
	public static void initBanner(string adUnitId, MoPubAdPosition position) => Debug.Log("ad: banner " + adUnitId + " at " + position + " (not shown)");
	public static void loadAd(string adUnitId) => Debug.Log("ad: load " + adUnitId);
	public static void showAd(string adUnitId) => Debug.Log("ad: show " + adUnitId + " (not shown)");
	public static void showBanner() => Debug.Log("ad: show banner (not shown)");
	public static void hideBanner() => Debug.Log("ad: hide banner");
}

public static class AGameUtils
{
	public const string MORE_APPS_URL = "https://example.com/more-apps";

	public static void initAnalytics() => Debug.Log("analytics: init");
	public static void SendFeedbackMail() => Application.OpenURL("mailto:feedback@example.com?subject=Feedback");
	public static void rateUsLink() => Application.OpenURL("https://example.com/store/game");
}

namespace EVP
{
	/// <summary>Each fixed step: forward by throttle, turning by steer as it goes (a car does not turn standing).</summary>
	public class VehicleController : MonoBehaviour
	{
		public float throttleInput, steerInput;
		public float maxSpeed = 10f, maxTurn = 90f;

		void FixedUpdate()
		{
			transform.position = transform.position + transform.forward * (throttleInput * maxSpeed * Time.deltaTime);
			transform.Rotate(0, steerInput * throttleInput * maxTurn * Time.deltaTime, 0);
		}
	}

	public class TireMarksRenderer { }
	public class TireParticleEmitter { }
}

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName) => Input.GetAxis(axisName);
	}
}

// A namespace shows across assemblies only through a type in it: one empty marker each.
namespace HutongGames.PlayMaker { internal class Marker { } }
namespace Holoville.HOTween { internal class Marker { } }
namespace Holoville.HOTween.Plugins { internal class Marker { } }
