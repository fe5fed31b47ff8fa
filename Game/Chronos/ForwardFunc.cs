namespace Chronos
{
	/// <summary>
	/// Represents the method that will handle a forward clock event, passing a value of a specific user-defined type back to the clock.
	/// </summary>
	public delegate T ForwardFunc<T>();
}
