/*
 * Logs the name of each collider entering this trigger, then its own tag.
 */
using UnityEngine;

public class mes : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider c) {
		print (c.gameObject.name+"other name!!!!!!");
		print (this.gameObject.tag +"my tag!!!!!!");
	}

}
