using UnityEngine;

namespace Chronos
{
	/// <summary>
	/// An interface for a component timeline of a specified type.
	/// </summary>
	public interface IComponentTimeline<T> : IComponentTimeline where T : Component
	{
		/// <summary>
		/// The component being controlled by this timeline.
		/// </summary>
		T component{ get; }
	}
}
