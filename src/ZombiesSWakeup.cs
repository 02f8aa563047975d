/*
 * When a "Player"-tagged collider enters this trigger, plays "standUp" on the three assigned
 * characters and spawns a copy of the sound object here.
 */
using UnityEngine;

public class ZombiesSWakeup : MonoBehaviour {
	public GameObject Character, Character2, Character3, sound;

	void Start () {
	
	}
	
	void Update () {
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			
			Character.GetComponent<Animation> ().Play ("standUp");
			Character2.GetComponent<Animation> ().Play ("standUp");
			Character3.GetComponent<Animation> ().Play ("standUp");
			// The spawned sound copy is destroyed 10 seconds later, so repeated entries do not
			// pile up objects.
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);	
			
		}
	}
}
