using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;
using EVP;
public class SteeringControl : MonoBehaviour {

	public BoatInpuController boatInput;
	public Rotation1 steering;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scales the wheel value down by 40; for example, 20 gives 0.5.
		float sVal = (steering.steerValue / 40);
		boatInput.setRotation(sVal);
	}
}
