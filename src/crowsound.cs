/*
 * Each "Player" entry into this trigger spawns a copy of sound here, destroyed 10 seconds later.
 */
using UnityEngine;

public class crowsound : MonoBehaviour {
	public GameObject sound;
	void Start () {
	
	}

	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);	
			
		}
	}
}
