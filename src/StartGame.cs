/*
 * Clicking this object restarts the current scene after half a second, after first resuming time
 * and resetting the UI and the player.
 */
using UnityEngine;
using System.Collections;


public class StartGame : MonoBehaviour {
	public GUITexture chairgui;
	public GameObject player;
	public GUITexture crown;
	public GUIText sweet;
	// Use this for initialization
	void Start () {
		
	}
	void OnMouseDown()
	{
		// This must come before the coroutine starts, because WaitForSeconds counts scaled time
		// and would never finish with a zero timeScale.
		Time.timeScale = 1f;
		StartCoroutine(Wait());
		PlayerPrefs.Save ();
	}
	IEnumerator Wait()
	{
	
		yield return new WaitForSeconds(.5f);	
		sweet.enabled = false;
		chairgui.enabled=true;
		player.SetActive(true);
		crown.enabled=false;
		Application.LoadLevel(Application.loadedLevel);
	}
	void OnApplicationQuit()
	{
			PlayerPrefs.Save ();
	}
}
