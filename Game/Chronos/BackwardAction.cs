namespace Chronos
{
	/// <summary>
	/// Represents the method that will handle a backward clock event.
	/// </summary>
	public delegate void BackwardAction();
}
