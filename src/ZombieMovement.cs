/*
 * While the shared Charactertriger2.PlayerTriggered2 flag is set, this object faces and walks
 * toward pos2 each frame; touching a "ZPO1"-tagged trigger clears the flag and stops it.
 */
using UnityEngine;

public class ZombieMovement : MonoBehaviour {
	public GameObject pos1, pos2;

	void Start () {
	
	}

	void Update () {

		if (Charactertriger2.PlayerTriggered2) {

			transform.LookAt (pos2.transform);
			// Moves at most 8 units per second, and MoveTowards stops exactly at pos2 without
			// overshooting.
			transform.position = Vector3.MoveTowards(transform.position, pos2.transform.position, Time.deltaTime * 8);
		
		} 
		
	}
	public void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "ZPO1"){	
			Charactertriger2.PlayerTriggered2 = false;	
		}
	}
}
