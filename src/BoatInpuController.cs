/*
 * Passes input values to the ThirdPersonController and BoatController on the same object, both
 * fetched in Start. Acceleration reaches both, but steering reaches the character controller only
 * while its speed is above 1.
 */
using UnityEngine;

public class BoatInpuController : MonoBehaviour {
	public  ThirdPersonController tpc;
	public BoatController bc ;
	void  Start () {
		tpc = this.gameObject.GetComponent<ThirdPersonController> ();
		bc = this.gameObject.GetComponent<BoatController> ();
	}
	// Update is called once per frame
	void  Update () {
	}
	public void  setAccerate(float accelrateVal) {
		tpc.vertical = accelrateVal;
		bc.vertical = accelrateVal;
	}
	public void  setRotation(float rotVal) {
		if(tpc.GetSpeed() >1)
			tpc.horizontal = rotVal;
	
		bc.horizontal = rotVal;
	
	}
	/// <summary>
	/// These handlers set only the ThirdPersonController's values.
	/// </summary>
	public void  Accerlate(GameObject obj) {
		UnityEngine.Debug.Log("Accerlate boat");
		tpc.vertical = 1;
	}
	public void  Deaccelrate(GameObject obj) {
		UnityEngine.Debug.Log("DeAccerlate boat");
		tpc.vertical = 0;
	}
	public void  SteerLeft() {
		tpc.horizontal = 1;
	}
	public void  SteerRight() {
		tpc.horizontal = -1;
	}
	public void  NoSteer() {
		tpc.horizontal = 0;
	}
}
