/*
 * Turns race and brake button presses into throttle on the VehicleController found on Car in
 * Start: race sets 1, brake sets -1, and either release sets 0.
 */
using UnityEngine;

namespace EVP{
public class RaceBrakeController : MonoBehaviour {

	void Start () {
		target = Car.GetComponent<VehicleController>();

	}
	
	void Update () {
	}


	public void OnRacePress(){
		target.throttleInput = 1;
	}
	public void OnRaceRelease(){

		target.throttleInput = 0;
	}





	public void OnBrakePress(){
		target.throttleInput =-1;
	}

	public void OnBrakeRelease(){
		target.throttleInput = 0;
	}


	VehicleController target;
	public GameObject Car;
}

}
