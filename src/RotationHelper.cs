using UnityEngine;

public class RotationHelper : MonoBehaviour {
	public float multiplier = 1f;
	
	// Update is called once per frame
	void Update () {
		// Spins about local X at 10 degrees per second per unit of multiplier.
		transform.Rotate(Vector3.right * (multiplier * 10f) * Time.deltaTime);
	}
}
