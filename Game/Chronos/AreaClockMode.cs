namespace Chronos
{
	/// <summary>
	/// The possible behaviours that an area clock can take.
	/// </summary>
	public enum AreaClockMode
	{
		/// <summary>
		/// The area clock when in instant mode is applied to the timeline immediately upon entry (including inbetween keyframes).
		/// </summary>
		Instant,

		/// <summary>
		/// The area clock when in point-to-edge mode interpolates the time of timelines within the area according to the position of the timelines object relative to the edge of the collider containing it.
		/// </summary>
		PointToEdge,

		/// <summary>
		/// The area clock when in distance mode behaves like it is always in point-to-edge mode, while still converging timelines towards its target time progressively once the timeline has exited the area.
		/// </summary>
		DistanceFromEntry
	}
}
