using UnityEngine;

namespace EVP
{
	/// <summary>
	/// Stores the third and first people's view configurations
	/// </summary>
	public class VehicleViewConfig : MonoBehaviour
	{
		/// <summary>
		/// Lookat point for third person camera
		/// </summary>
		public Transform lookAtPoint;

		/// <summary>
		/// Default view distance from lookat point
		/// </summary>
		public float viewDistance = 10;

		/// <summary>
		/// Default view height
		/// </summary>
		public float viewHeight = 3.5f;

		/// <summary>
		/// Defines the damping value when the view is raising high
		/// </summary>
		public float viewDamping = 3;

		/// <summary>
		/// The minimum distance
		/// </summary>
		public float viewMinDistance = 3.8f;

		/// <summary>
		/// Control transform for first person camera.
		/// </summary>
		public Transform driverView;

		/// <summary>
		/// The minimum view height to check obstacles below the camera.
		/// </summary>
		public float viewMinHeight;

	}
}
