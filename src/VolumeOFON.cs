/*
 * A saved mute flag is kept in step with the audio listener, and a corner button draws a texture
 * for the current state and toggles it.
 */
using UnityEngine;

public class VolumeOFON : MonoBehaviour {
	public bool muted=true;
	public Texture2D t1;
	public Texture2D t2;
	Texture2D ctext;

	public int res;
	public GUISkin sound;
	
	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so audio starts unmuted on the first run.
		res =PlayerPrefs.GetInt("muted");
		if (res == 1) {
			muted = true;
			PlayerPrefs.SetInt ("muted", res);
			AudioListener.pause = true;
				}
				else {
			muted=false;
			AudioListener.pause = false;
			PlayerPrefs.SetInt ("muted", res);
		}
	}
	
	void OnMouseDown()
	{
	}
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// This runs on every GUI event, so the flag is written and saved each time; a click flips
	/// muted, and the next pass applies the change.
	/// </summary>
	void OnGUI()
	{
		GUI.skin=sound;
		if(muted)
			{
				ctext=t1;
				res = 1;
				PlayerPrefs.SetInt ("muted", res);
				AudioListener.pause = true;	
				PlayerPrefs.Save();
			}
				else
		{
			ctext=t2;
			res = 0;
			PlayerPrefs.SetInt ("muted", res);
			PlayerPrefs.Save();
			AudioListener.pause=false;
		}
		if(GUI.Button(new Rect(Screen.width-90,3,80,80),ctext))
		{
			muted=!muted;	
		}
	}
	void OnApplicationQuit()
	{
		PlayerPrefs.Save ();
	}
	
}
