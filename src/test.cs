using UnityEngine;

public class test : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Logs every collision partner's name; requires a non-kinematic Rigidbody on either side.
	/// </summary>
	void OnCollisionEnter(Collision other){
		print (other.gameObject.name+"*********");
	}
}
