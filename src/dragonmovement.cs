/*
 * While DragonTrigger.DragonTriggered is set, this object faces and moves toward Dpos2 at up to 8
 * units per second; touching a "DPO3"-tagged trigger clears the flag and stops it.
 */
using UnityEngine;

public class dragonmovement : MonoBehaviour {
	public GameObject Dpos1, Dpos2;

	void Start () {
	
	}

	void Update () {
		if (DragonTrigger.DragonTriggered) {
			
			transform.LookAt (Dpos2.transform);
			transform.position = Vector3.MoveTowards(transform.position, Dpos2.transform.position, Time.deltaTime * 8);
		
		} 
		
	}
	public void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "DPO3"){
			DragonTrigger.DragonTriggered = false;	
		}
	}
}
