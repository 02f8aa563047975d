using UnityEngine;

public class PointingOut : MonoBehaviour {
	public GameObject Character;
	public GameObject sound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			Character.GetComponent<Animation> ().Play ("Skeleton_pointing_A");
			// The spawned sound object is removed ten seconds after the player enters.
			Destroy(Instantiate(sound,transform.position,transform.rotation),10f);
		}
		}
	}
