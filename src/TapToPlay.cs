using UnityEngine;

public class TapToPlay : MonoBehaviour {
	public GUIText tapToPlay;
	bool touch=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetButtonDown("Fire1")&& touch)
		{
			tapToPlay.enabled=false;	
			Time.timeScale=1f;
				// Only the first press acts; later taps leave the time scale alone.
				touch=false;
			
		}
	}
}
