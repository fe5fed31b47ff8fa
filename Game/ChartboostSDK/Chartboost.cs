using UnityEngine;

namespace ChartboostSDK
{
	/// <summary>
	/// Explicit values start at 1, so the default value 0 matches no level type.
	/// </summary>
	public enum CBLevelType
	{
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA = 2,
		CHARACTER_LEVEL = 3,
		OTHER_SEQUENTIAL = 4,
		OTHER_NONSEQUENTIAL = 5
	}

	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}

	/// <summary>
	/// Controlls the status bar behavior.
	/// 
	/// Android only.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		// The SDK ignores the status bar.
		Ignore,
		// The SDK always hides the status bar. If pressing the Back button with no view or a
		// non-fullscreen view open, the status bar will stay visible after the SDK is dismissed.
		RespectButtons,
		// The SDK respects the system level status bar behavior. Older than 4.4.2 behaves like Ignore.
		Respect
	}
}
