using UnityEngine;

namespace Chronos
{
	/// <summary>
	/// An interface for a timeline controlling a Unity particle system.
	/// </summary>
	public interface IParticleSystemTimeline : IComponentTimeline<ParticleSystem>
	{
		/// <summary>
		/// Enables or disables the emission of particles, whilst not affecting the state of simulation.
		/// </summary>
		bool enableEmission{ get; set; }

		/// <summary>
		/// The playback speed of simulation.
		/// </summary>
		float playbackSpeed{ get; set; }

		/// <summary>
		/// The time of simulation.
		/// </summary>
		float time{ get; set; }

		/// <summary>
		/// Whether the particle system is playing.
		/// </summary>
		bool isPlaying{ get; }

		/// <summary>
		/// Whether the particle system is paused.
		/// </summary>
		bool isPaused{ get; }

		/// <summary>
		/// Whether the particle system is stopped.
		/// </summary>
		bool isStopped{ get; }

		/// <summary>
		/// Whether the particle system or its sub emitters are playing. If false, the particle system is stopped or contains no alive particles.
		/// 
		/// Set the param withChildren to also check sub emitters.
		/// </summary>
		/// <param name="withChildren">Check sub emitters?</param>
		bool IsAlive(bool withChildren = true);

		/// <summary>
		/// Plays the particle system.
		/// Does not resume emission.
		/// 
		/// Set the param withChildren to also play sub emitters.
		/// </summary>
		/// <param name="withChildren">Play sub emitters?</param>
		void Play(bool withChildren = true);

		/// <summary>
		/// Pauses the playing particle system, making particles frozen in time.
		/// 
		/// Set the param withChildren to also pause sub emitters.
		/// </summary>
		/// <param name="withChildren">Pause sub emitters?</param>
		void Pause(bool withChildren = true);

		/// <summary>
		/// Stops playing the particle system.
		/// Does not resume emission.
		/// 
		/// Set the param withChildren to also stop sub emitters.
		/// </summary>
		/// <param name="withChildren">Stop sub emitters?</param>
		void Stop(bool withChildren = true);
	}
}
