/*
 * Tilts Pol about its x axis and turns Top about its z axis at 5 degrees per second while the
 * Vertical or Horizontal axis is pushed past 0.5 either way.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class CranePoleRotation : MonoBehaviour {

    public GameObject Pol;
    public GameObject Top;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (CnInputManager.GetAxis("Vertical") > 0.5)
        {
            // rotation.x is a quaternion component, not degrees; for a pure x tilt, ±0.35 is about
            // ±41 degrees.
            if (Pol.transform.rotation.x > -0.35)
            {
                Pol.transform.Rotate(new Vector3(-5, 0, 0) * Time.deltaTime);
            }
        }
        else if (CnInputManager.GetAxis("Vertical") < -0.5)
        {
            if (Pol.transform.rotation.x < 0.35)
            {
                Pol.transform.Rotate(new Vector3(5, 0, 0) * Time.deltaTime);
            }
        }
        
        if (CnInputManager.GetAxis("Horizontal") > 0.5)
        {
            Top.transform.Rotate(new Vector3(0, 0, 5) * Time.deltaTime);
        }
        else if (CnInputManager.GetAxis("Horizontal") < -0.5)
        {
            Top.transform.Rotate(new Vector3(0, 0, -5) * Time.deltaTime);

        }
	}
}
