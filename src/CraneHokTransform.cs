/*
 * Moves the Hok object along its local z axis by a fixed 1.5 units each frame while the Vertical1
 * axis is pushed, forward toward 906 and back toward 120.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class CraneHokTransform : MonoBehaviour {

	public GameObject Hok;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () 
	{
		if (CnInputManager.GetAxis ("Vertical1") > 0)
		{
			if(Hok.transform.localPosition.z < 906)
			{
				Hok.transform.localPosition += new Vector3 (0, 0, 1.5f);
			}
		}
		else if (CnInputManager.GetAxis ("Vertical1") < 0)
		{
			if(Hok.transform.localPosition.z >120)
			{
				Hok.transform.localPosition -= new Vector3 (0, 0, 1.5f);
			}
		}
	}
}
