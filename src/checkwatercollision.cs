using UnityEngine;

public class checkwatercollision : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter( Collision other ){
		// The tag must equal "water" exactly; other contacts are ignored.
		if (other.gameObject.tag == "water") {
			Application.LoadLevel ("LevelFail");
		}
	}
}
