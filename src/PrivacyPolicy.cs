/*
 * Shows a consent screen. Accept saves "accept" = 1, so later launches skip to the main menu and
 * the black overlay hides the screen meanwhile. Decline shows a panel for four seconds.
 */
using UnityEngine;
using System.Collections;

public class PrivacyPolicy : MonoBehaviour {
	public GameObject black;
	public GameObject declinePanel;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt("accept")==1) {
			black.SetActive(true);
			Application.LoadLevel("Main Menu");

		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Accept(){
		PlayerPrefs.SetInt("accept", 1);
		Application.LoadLevel ("Main Menu");
	}
	public void Decline(){
		declinePanel.SetActive (true);
		StartCoroutine (Remove());

	}
	public void PrivacyPolicyLink(){
		Application.OpenURL ("https://studio.example/p/privacy-policy.html");
	}
	IEnumerator Remove(){
		// This wait uses scaled time, so it relies on Start setting timeScale to 1.
		yield return new WaitForSeconds (4f);
		declinePanel.SetActive (false);
		yield return null;
		}
	}
