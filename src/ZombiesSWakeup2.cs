/*
 * When a "Player"-tagged collider enters this trigger, plays "standUp" on all four assigned
 * characters and spawns a sound copy that is destroyed after 10 seconds.
 */
using UnityEngine;

public class ZombiesSWakeup2 : MonoBehaviour {
	public GameObject Character, Character2, Character3,Character4, sound;
	
	void Start () {
		
	}
	
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		// Fires on every entry, so re-entering replays the animations and spawns another sound.
		if (col.tag == "Player") {
			
			Character.GetComponent<Animation> ().Play ("standUp");
			Character2.GetComponent<Animation> ().Play ("standUp");
			Character3.GetComponent<Animation> ().Play ("standUp");
			Character4.GetComponent<Animation> ().Play ("standUp");
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);	
			
		}
	}
}
