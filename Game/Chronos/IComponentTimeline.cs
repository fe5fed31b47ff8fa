using UnityEngine;

namespace Chronos
{
	/// <summary>
	/// An interface for a component timeline.
	/// </summary>
	public interface IComponentTimeline
	{
		/// <summary>
		/// Fires when the component enters play mode, if the component's GameObject is active in the hierarchy.
		/// 
		/// Use this instead of Awake.
		/// </summary>
		void Start();

		/// <summary>
		/// Fires every frame.
		/// </summary>
		void Update();

		/// <summary>
		/// Fires every physics update. By default the tick interval is one second divided by 50, though this can be set in Unity's physics settings.
		/// </summary>
		void FixedUpdate();

		/// <summary>
		/// Enables or disables this component dependant on the internal timepoint of this timeline.
		/// 
		/// This is internally done automatically.
		/// </summary>
		void AdjustProperties();
	}
}
