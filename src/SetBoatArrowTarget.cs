using UnityEngine;

public class SetBoatArrowTarget : MonoBehaviour {
	public ArrowDirectionScript arrowdir1;
	public ArrowDirectionScript arrowdir2;
	// Use this for initialization
	void Start () {
		// Both arrows aim at this object, so it belongs on the boat.
		arrowdir1.Target = this.gameObject;
		arrowdir2.Target = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
