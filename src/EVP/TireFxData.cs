using UnityEngine;

namespace EVP
{
	/// <summary>
	/// Runtime data used by the wheel to draw skidmarks and particles 
	/// </summary>
	public class TireFxData
	{
		/// <summary>
		/// last used renderer where marks were drawn.
		/// </summary>
		public TireMarksRenderer lastRenderer;

		/// <summary>
		/// accumulated distance driven
		/// </summary>
		public float marksDelta;

		/// <summary>
		/// last particle emmiter used
		/// </summary>
		public TireParticleEmitter lastEmitter;

		/// <summary>
		/// accumulates time while slip is bellow threshold.
		/// </summary>
		public float slipTime;

		/// <summary>
		/// Last mark index added.
		/// </summary>
		public int lastMarksIndex = -1;
	
		/// <summary>
		/// last time a particle effect was spawned.
		/// </summary>
		public float lastParticleTime = -1;
	}
}
