using UnityEngine;

public class Charactertriger2 : MonoBehaviour {

	public GameObject sound;
	/// <summary>
	/// Static, so shared by all instances; this class never clears it.
	/// </summary>
	public static bool PlayerTriggered2 = false;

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
			PlayerTriggered2 = true; 
			Destroy (Instantiate (sound, transform.position, transform.rotation), 10f);
		}
	}
}
