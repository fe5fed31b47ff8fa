namespace Chronos
{
	/// <summary>
	/// Represents the severity levels for errors reported by timelines.
	/// </summary>
	public enum Severity
	{
		/// <summary>
		/// No reports of errors.
		/// </summary>
		Ignore,

		/// <summary>
		/// Report location and reason of errors via Debug.LogWarning calls.
		/// </summary>
		Warn,

		/// <summary>
		/// Report location and reason of errors via Debug.LogError calls.
		/// </summary>
		Error
	}

	/// <summary>
	/// Represents the time states for clocks and timelines.
	/// </summary>
	public enum TimeState
	{
		/// <summary>
		/// Time is flowing faster than its original rate.
		/// </summary>
		Accelerated,

		/// <summary>
		/// Time is flowing at its original rate.
		/// </summary>
		Normal,

		/// <summary>
		/// Time is flowing slower than its original rate.
		/// </summary>
		Slowed,

		/// <summary>
		/// Time is stopped.
		/// </summary>
		Paused,

		/// <summary>
		/// Time is flowing backwards.
		/// </summary>
		Reversed
	}

	/// <summary>
	/// Represents the timeline modes that can be used for timeline clock events.
	/// </summary>
	public enum TimelineMode
	{
		/// <summary>
		/// Clock events will be local events in timelines, affecting the time of only one timeline.
		/// </summary>
		Local,

		/// <summary>
		/// Clock events will be global events in timelines, affecting the time of all timelines.
		/// </summary>
		Global
	}
}
