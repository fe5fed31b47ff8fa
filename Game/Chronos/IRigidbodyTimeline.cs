using UnityEngine;

namespace Chronos
{
	/// <summary>
	/// An interface for a timeline controlling a Unity rigidbody.
	/// </summary>
	public interface IRigidbodyTimeline
	{
		/// <summary>
		/// Enables or disables response from external forces (e.g. from collisions or joints).
		/// </summary>
		bool isKinematic { get; set; }

		/// <summary>
		/// The mass of the rigidbody.
		/// </summary>
		float mass { get; set; }

		/// <summary>
		/// The drag of the rigidbody.
		/// </summary>
		float drag { get; set; }

		/// <summary>
		/// The angular drag of the rigidbody.
		/// </summary>
		float angularDrag { get; set; }
	}
}
