/*
 * After one second and then every 1.2 seconds, unless the game is paused, spawns traffic 30 units
 * ahead on X: either one heavy vehicle or two small vehicles in neighbouring lanes.
 */
using UnityEngine;

public class TrafficGenerator : MonoBehaviour {
		
	public GameObject[] HeavyVehicles, SmallVehicles;
	public float[] trafficPosition;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("GenerateTraffic", 1f, 1.2f);
	}
	
	public void GenerateTraffic(){
		if (PauseMenuScript.isGamePaused == false) {
			print("here");
			// Integer Random.Range excludes its upper bound, so lowhigh is 0 or 1 and index is 0
			// to 2; the vehicle arrays and trafficPosition each need at least three entries.
			int lowhigh = Random.Range(0,2),index = Random.Range(0,3),secondIndex;
			if(lowhigh == 0){
				secondIndex = Random.Range(0,3);
				Instantiate(HeavyVehicles[secondIndex],new Vector3(transform.position.x+ 30f, -334.73f , trafficPosition[index]), Quaternion.Euler(0,90,0));
			}else if(lowhigh == 1){
				secondIndex = Random.Range(0,3);
				Instantiate(SmallVehicles[secondIndex],new Vector3(transform.position.x+ 30f, -334.6865f , trafficPosition[index]), Quaternion.Euler(0,90,0));
				secondIndex = Random.Range(0,3);
				// The second small car takes the next lane, wrapping past the third, so index 2
				// places cars in lanes 2 and 0.
				index++;
				if(index == 3)
				{
					index = 0;
				}
				Instantiate(SmallVehicles[secondIndex],new Vector3(transform.position.x+ 30f, -334.6865f , trafficPosition[index]), Quaternion.Euler(0,90,0));
			}
		}
	}
}
