/*
 * Destroys any object tagged SmallTraffic or HeavyTraffic that enters this trigger.
 */
using UnityEngine;

public class TrafficDestroyer : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		if(other.GetComponent<Collider>().tag.Equals("SmallTraffic") || other.GetComponent<Collider>().tag.Equals("HeavyTraffic") ){
			Destroy(other.gameObject);
		}
	}
}
