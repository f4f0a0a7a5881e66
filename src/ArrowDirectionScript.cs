using UnityEngine;

/// <summary>
/// A guide arrow. Each frame it turns to look at Target, once a Target is set.
/// </summary>
public class ArrowDirectionScript : MonoBehaviour {
	public GameObject Target;

	// Update is called once per frame
	void Update () {
		if(Target)
			transform.LookAt(Target.transform);
	}
}
