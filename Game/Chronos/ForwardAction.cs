namespace Chronos
{
	/// <summary>
	/// Represents the method that will handle a forward clock event.
	/// </summary>
	public delegate void ForwardAction();
}
