/*
 * Each frame while DragonTrigger2.DragonTriggered is set, this object turns toward D2pos2 and
 * moves to it; touching a "D2PO2"-tagged trigger clears the flag and stops it.
 */
using UnityEngine;

public class DragonMovement2 : MonoBehaviour 
{
	public GameObject D2pos1;
	public GameObject D2pos2;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (DragonTrigger2.DragonTriggered == true) 
		{
			transform.LookAt (D2pos2.transform);
			// Scaling by deltaTime gives 8 units per second at any frame rate.
			transform.position = Vector3.MoveTowards (transform.position, D2pos2.transform.position, Time.deltaTime * 8f);
		}
	}

	public void OnTriggerEnter (Collider col)	
	{
		if (col.gameObject.tag == "D2PO2")
		{
			DragonTrigger2.DragonTriggered = false;
		}
	}
}
