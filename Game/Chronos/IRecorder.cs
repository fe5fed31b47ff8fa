namespace Chronos
{
	/// <summary>
	/// An interface for recorders of component frames and other objects.
	/// </summary>
	public interface IRecorder
	{
		/// <summary>
		/// Clears all recorded history.
		/// </summary>
		void Reset();

		/// <summary>
		/// Estimates the memory usage of the recorded history in bytes.
		/// </summary>
		/// <returns>The memory usage of the recorded history in bytes.</returns>
		int EstimateMemoryUsage();
	}
}
