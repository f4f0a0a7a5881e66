/*
 * Passes each slider change to the boat input's setAccerate and shows BoatWater only when the
 * value is 0.12 or more.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class SliderHandler : MonoBehaviour {

	public BoatInpuController boatInputController;
	public GameObject BoatWater;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void OnValChange(Slider slider)
	{
		Debug.Log("Slider value:"+slider.value);
		if (slider.value >= 0.12f) {
			BoatWater.SetActive(true);
		}
		else
		{
			BoatWater.SetActive(false);
		}
		boatInputController.setAccerate(slider.value);
	}
}
