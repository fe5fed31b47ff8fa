using UnityEngine;

namespace Chronos
{
	/// <summary>
	/// An interface for a clock that interpolates timeline's time according to their positions in space.
	/// </summary>
	public interface IAreaClock
	{
		/// <summary>
		/// The time scale of the area clock, which is automatically inverted if mixed with a clock with an inverted time scale.
		/// </summary>
		float timeScale { get; }

		/// <summary>
		/// The behaviour of this area clock when affecting timelines. 
		/// </summary>
		AreaClockMode mode { get; }

		/// <summary>
		/// How this clock will mix with other intersecting inner area clocks, if any.
		/// </summary>
		ClockBlend innerBlend { get; set; }

		/// <summary>
		/// Returns whether or not the specified world space point falls within this clocks bounds. 
		/// 
		/// Always returns false if no collider is attached.
		/// </summary>
		/// <returns>Whether or not the point falls within this clocks bounds.</returns>
		/// <param name="point">The point to test.</param>
		bool ContainsPoint(Vector3 point);

		/// <summary>
		/// Releases this clock from the specified timeline.
		/// </summary>
		/// <param name="timeline">The timeline to disassociate this clock with.</param>
		void Release(Timeline timeline);

		/// <summary>
		/// Releases this clock from all timelines.
		/// </summary>
		void ReleaseAll();

		/// <summary>
		/// Returns the time scale that this clock will have on the specified timeline.
		/// 
		/// Always returns 1 if the specified timeline is outside this clocks bounds or falls outside of this area clocks provided mask layer.
		/// </summary>
		/// <returns>The time scale that this clock will have on the specified timeline.</returns>
		/// <param name="timeline">The timeline.</param>
		float TimeScale(Timeline timeline);
	}
}
