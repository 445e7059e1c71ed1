/*
 * On click, the hover button state and a sound play, and one second later the normal state returns
 * and a plain-text ACTION_SEND intent with a subject and a store link is started from the current
 * Android activity.
 */
using UnityEngine;

public class TestingShareIntent : MonoBehaviour 
{	

	public AudioClip touchsound;
	public GameObject shareapp_normal;
	public GameObject shareapp_hover;
	
	void Start () 
	{

	}	
	void OnMouseDown()
	{
		shareapp_hover.SetActive (true);
		shareapp_normal.SetActive (false);
		AudioSource.PlayClipAtPoint (touchsound, transform.position);
		// Invoke finds the method by its name, so renaming Wait breaks this delayed call, and the
		// delay follows scaled time.
		Invoke ("Wait", 1.0f);
	}
	void Wait()
	{
		shareapp_hover.SetActive (false);
		shareapp_normal.SetActive (true);
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Try this once it's awesome");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "http://play.google.com/store/apps/details?id=com.example.runnergame");
		
		// The intent has to be started from the running activity, which Unity's player class
		// exposes as a static field.
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
		
	}
}
