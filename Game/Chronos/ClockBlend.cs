namespace Chronos
{
	/// <summary>
	/// The possible behaviours that a combined clock can take when combining time scales of timelines, clocks and intersecting inner clocks.
	/// </summary>
	public enum ClockBlend
	{
		/// <summary>
		/// The time scales resulting from the combination multiplied together.
		/// </summary>
		Multiplicative,

		/// <summary>
		/// The time scales resulting from the combination added together. The resulting value is reduced by one.
		/// </summary>
		Additive
	}
}
