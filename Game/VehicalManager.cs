/*
 * Activates the Vehicals entry for the 1-based SelectedBus preference, so a value of 1 selects
 * element 0.
 */
using UnityEngine;

public class VehicalManager : MonoBehaviour {
	public GameObject[] Vehicals;
	// Use this for initialization
	void Awake () {
		int BusNum = PlayerPrefs.GetInt ("SelectedBus")-1;
		Vehicals [BusNum].SetActive (true);
	}
	

}
