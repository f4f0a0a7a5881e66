using UnityEngine;
using System.Collections;

public class CarParkingInBoat : MonoBehaviour {

	public ControlSwitch controlswitch;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator StopCameraForSeconds(bool flag, float time)
	{
		yield return new WaitForSeconds(time);
		print ("**" + GameController.AcheivedObjective);
		
		
		Camera.main.GetComponent<SmoothFollowOld>().enabled = true;
		controlswitch.ChangeControl(GameController.AcheivedObjective);

	}

	/// <summary>
	/// Counts a parked car when an object tagged Car enters this trigger. It raises
	/// GameController.AcheivedObjective and pauses the main camera's SmoothFollowOld, then resumes
	/// it after 0.5 seconds and passes the new count to ChangeControl.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		print( "%" +  other.gameObject.tag  + "name" + other.gameObject.name + "Gameobject" + this.gameObject.name);
		if(other.gameObject.tag == "Car")
		{
			print ("Parked");
			// Turning off this collider stops the same trigger from counting again.
			gameObject.GetComponent<MeshCollider>().enabled = false;
			Camera.main.GetComponent<SmoothFollowOld>().enabled = false;
			GameController.AcheivedObjective +=1;
			StartCoroutine(StopCameraForSeconds(true,0.5f));
		}

	}
}
