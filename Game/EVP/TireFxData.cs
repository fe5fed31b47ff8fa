/*
 * Plain mutable holder for tire-mark, particle and slip-time state, with two fields starting at
 * -1.
 */
using UnityEngine;

namespace EVP
{
	public class TireFxData {

		// Marks:
		public int lastMarksIndex = -1;
		public TireMarksRenderer lastRenderer;
		public float marksDelta;
		
		// Particles:
		public float lastParticleTime = -1;
		public TireParticleEmitter lastEmitter;

		// Others:
		public float slipTime;

	}

}
