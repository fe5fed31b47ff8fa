using UnityEngine;

/// <summary>
/// On-screen steering buttons. TankScript steers while isLeft or isRight is set; each button calls
/// its handler on press and on release.
/// </summary>
public class ControllerScript : MonoBehaviour {

	public static bool isLeft, isRight;

	public void LeftButtonDown () { isLeft = true; }

	public void LeftButtonUp () { isLeft = false; }

	public void RightButtonDown () { isRight = true; }

	public void RightButtonUp () { isRight = false; }
}
