using UnityEngine;

/// <summary>
/// Sails the boat from vertical (throttle) and horizontal (steer). Its speed eases toward vertical
/// times topSpeed, and it moves through the CharacterController as BoatController does.
/// </summary>
public class ThirdPersonController : MonoBehaviour {
	public float vertical;
	public float horizontal;
	public float topSpeed = 10.0f;
	public float acceleration = 2.0f;
	public float turnSpeed = 60.0f;
	CharacterController cc;
	float speed;

	// Use this for initialization
	void Start () {
		cc = this.gameObject.GetComponent<CharacterController> ();
	}

	// Update is called once per frame
	void Update () {
		speed = Mathf.Lerp (speed, vertical * topSpeed, acceleration * Time.deltaTime);
		transform.Rotate (0, horizontal * turnSpeed * Time.deltaTime, 0);
		cc.SimpleMove (transform.forward * speed);
	}

	public float GetSpeed () {
		return speed;
	}
}
