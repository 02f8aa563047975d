using UnityEngine;

public class DragonTrigger2 : MonoBehaviour {

	public GameObject sound;
	/// <summary>
	/// Static; DragonMovement2 reads this flag, not DragonTrigger's, and clears it on arrival.
	/// </summary>
	public static bool DragonTriggered = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player")
		{
			DragonTriggered = true; 
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);
		}
	}


}
