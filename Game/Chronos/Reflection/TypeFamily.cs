namespace Chronos.Reflection
{
	/// <summary>
	/// An assortment of type families that also serves as flags for filtering other families in and out of a given family.
	/// </summary>
	[System.Flags]
	public enum TypeFamily
	{
		/// <summary>
		/// Reserved type family.
		/// </summary>
		None = 0,
		/// <summary>
		/// The combination of all type families without filtering.
		/// </summary>
		All = -1,
		/// <summary>
		/// Matches any value type such as primitives, structs and enums.
		/// </summary>
		Value = 1 << 0,
		/// <summary>
		/// Matches any reference types such as classes and interfaces.
		/// </summary>
		Reference = 1 << 1,
		/// <summary>
		/// Matches any primitive types such as bools, bytes, shorts and floats.
		/// </summary>
		Primitive = 1 << 2,
		/// <summary>
		/// Matches any system arrays regardless of element type.
		/// </summary>
		Array = 1 << 3,
		/// <summary>
		/// Matches any system classes such as GameObject and Collider.
		/// </summary>
		Class = 1 << 4,
		/// <summary>
		/// Matches any enums such as State and Stance.
		/// </summary>
		Enum = 1 << 5,
		/// <summary>
		/// Matches any system interfaces such as IDisposable and ISerializable.
		/// </summary>
		Interface = 1 << 6,
		/// <summary>
		/// Matches all returns.
		/// </summary>
		Void = 1 << 7
	}
}
