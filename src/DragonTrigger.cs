using UnityEngine;

public class DragonTrigger : MonoBehaviour {

	public GameObject sound;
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
			// Fires on every Player entry; each sound copy is destroyed after 10 seconds.
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);
		}
	}


}
