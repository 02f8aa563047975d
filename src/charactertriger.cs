/*
 * A "Player" entering this trigger sets the static PlayerTriggered flag and spawns a sound copy
 * destroyed after 10 seconds.
 */
using UnityEngine;

public class charactertriger : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares one value; nothing here resets it.
	/// </summary>
	public static bool PlayerTriggered = false;
	public GameObject sound;

	void Start () {
	

	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {

			PlayerTriggered = true;

			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);	
		}
	}
}
