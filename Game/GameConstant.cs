/*
 * Static values other scripts set: soomlaInit on selection, counter in gameplay.
 */
using UnityEngine;

public class GameConstant : MonoBehaviour {

	public static bool soomlaInit=false;
	public static int counter;

	
}
