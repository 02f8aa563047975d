/*
 * When a "Player" enters this trigger, plays "fallBack" on Character and spawns a sound copy
 * removed after 10 seconds.
 */
using UnityEngine;

public class hittingzombie : MonoBehaviour {
	public GameObject Character, sound;

	void Start () {
	
	}

	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			
			Character.GetComponent<Animation> ().Play ("fallBack");
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);	
			
		}
	}
}
