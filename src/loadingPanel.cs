/*
 * Counts timmer down by frame time and loads scene index 2 once it reaches zero.
 */
using UnityEngine;

public class loadingPanel : MonoBehaviour {
	/// <summary>
	/// Defaults to four seconds; the Inspector value overrides it.
	/// </summary>
	public float timmer = 4;
	void Start () {
	
	}
	
	void Update () {
		
		timmer -= Time.deltaTime;
		
		if (timmer <= 0) {
			
			Application.LoadLevel(2);
			
		}
	
	
	}
}
