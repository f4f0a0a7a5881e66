using UnityEngine;

public class BoatController : MonoBehaviour {
	CharacterController cc ;
	public float horizontal;
	public float vertical;
	public float speed = 10.0f;
	public float steer = 15.0f;
	
	// Use this for initialization
	void  Start () {
		cc = this.gameObject.GetComponent<CharacterController> ();
	}
	
	// Update is called once per frame
	void  Update () {
		// SimpleMove takes speed per second and applies gravity itself, so no deltaTime is used
		// here.
		cc.SimpleMove(this.gameObject.transform.forward *speed*vertical);
		        // steer is degrees per second at a horizontal of 1.
		        transform.Rotate( 0, horizontal * steer * Time.deltaTime, 0);

		
	}
}
