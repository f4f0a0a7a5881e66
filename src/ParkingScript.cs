/*
 * Counts a parking objective when a boat- or car-tagged object hits this collider: it disables the
 * collider, freezes camera follow and raises GameController.AcheivedObjective, then after a delay
 * restores the camera, hands control on through ControlSwitch and hides the destination.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class ParkingScript : MonoBehaviour {

	public GameObject Destination;
	
	public ControlSwitch controlswitch;
	public GameObject positionObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator StopCameraForSeconds(bool flag,float time)
	{
		yield return new WaitForSeconds(time);
		print ("**"+GameController.AcheivedObjective);
		Camera.main.GetComponent<SmoothFollowOld>().enabled = true;
		if (flag)
		{
			// Boat parking only: the boat is moved to positionObj and its BoatController is
			// switched off.
			controlswitch.SetBoatPosition(positionObj);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController>().enabled=false;
		}
		controlswitch.ChangeControl (GameController.AcheivedObjective);
		Destination.SetActive (false);
		
	}

	void OnCollisionEnter(Collision other)
	{
		print ("%"+other.gameObject.tag+"name"+other.gameObject.name+"Gameobject"+gameObject.name);
		if (other.gameObject.tag == "boat") {
			print("Parked");
			// Disabling the collider keeps one parking from counting twice.
			gameObject.GetComponent<MeshCollider>().enabled = false;
			
			Camera.main.GetComponent<SmoothFollowOld>().enabled = false;
			GameController.AcheivedObjective++;
			
			// The boat waits 2 seconds before control changes, the car 1 second.
			StartCoroutine(StopCameraForSeconds(true,2f));
		} else if (other.gameObject.tag == "Car") {
			
			gameObject.GetComponent<MeshCollider>().enabled = false;
			
			Camera.main.GetComponent<SmoothFollowOld>().enabled = false;
			GameController.AcheivedObjective++;
			StartCoroutine(StopCameraForSeconds(false,1f));
		}


	}
}
