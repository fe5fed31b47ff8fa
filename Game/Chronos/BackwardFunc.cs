namespace Chronos
{
	/// <summary>
	/// Represents the method that will handle a backward clock event, passing along a value of a specific user-defined type.
	/// </summary>
	public delegate void BackwardFunc<T>(T transfer);
}
