/*
 * Attaches a body named "contriner-joint" to the magnet when it touches this object: removes that
 * body's rigidbody, parents it to the magnet and centers it there. DeattachObject reverses this
 * only while objectAttached is true: it unparents the magnet's first child and gives it a new
 * Rigidbody.
 */
using UnityEngine;

public class AttacheContaner : MonoBehaviour {
	public bool objectAttached = false;
	public GameObject magnet;
	public GameObject objectToEnableOnAttach;
	// Use this for initialization
	void  Start () {
	
	}
	
	// Update is called once per frame
	void  Update () {
	
	}
	
	public void DeattachObject()
	{
		if(objectAttached)
		{
	        // Takes the attached object to be the magnet's first child.
	        var childObject = magnet.transform.GetChild(0).gameObject;
			childObject.transform.parent =null;
			childObject.AddComponent<Rigidbody>();
			objectAttached = false;
		}
	}
	void OnCollisionEnter(Collision collision)
	{
		Debug.Log("lifter crane collided with:"+collision.collider.gameObject.name);
		for (int x=0; x < collision.contacts.Length; x++) {
			if(collision.contacts[x].otherCollider.gameObject.name== "contriner-joint")
			{
				objectAttached=true;
		        var containerJoint = collision.contacts[x].otherCollider.gameObject;
				containerJoint.transform.GetChild(1).gameObject.SetActive(false);
				// Without its rigidbody, physics no longer moves the joint apart from the magnet.
				Destroy(collision.contacts[x].otherCollider.attachedRigidbody.GetComponent<Rigidbody>());
				collision.contacts[x].otherCollider.transform.localPosition = Vector3.zero;
				containerJoint.transform.SetParent(magnet.transform);
				// SetParent keeps the world position, so local position is zeroed again to put the
				// joint at the magnet's origin.
				collision.contacts[x].otherCollider.transform.localPosition = Vector3.zero;

				if(objectToEnableOnAttach!=null)
				{
					objectToEnableOnAttach.SetActive(true);
				}
				break;
			}
		}
	}
}
