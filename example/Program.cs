// Does Unity's part: builds the level, runs its frames and turns typed commands into taps and clicks.
using UnityEngine;

public static class Program {
	static List<MonoBehaviour> scripts;
	static TapToPlay tap;
	static TestingShareIntent share;

	/// <summary>
	/// Creates a fresh GameObject and attaches a new component of type T to it.
	/// </summary>
	static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	/// <summary>
	/// Broadcasts to the scripts in list order, so each message reaches tap, restart, share and
	/// volume in that order.
	/// </summary>
	static void Send(string message) => scripts.ForEach(script => script.SendMessage(message));

	static void Load(int level) {
		// Drops actions still scheduled from the previous level before the new objects exist.
		MonoBehaviour.waiting.Clear();
		tap = Add<TapToPlay>();
		tap.tapToPlay = Add<GUIText>();
		var restart = Add<StartGame>();
		restart.name = "restart";
		restart.chairgui = Add<GUITexture>();
		restart.crown = Add<GUITexture>();
		restart.sweet = Add<GUIText>();
		restart.player = new GameObject();
		share = Add<TestingShareIntent>();
		share.name = "share";
		share.touchsound = new AudioClip { name = "touch" };
		share.shareapp_normal = new GameObject();
		share.shareapp_hover = new GameObject();
		share.shareapp_hover.SetActive(false);
		var volume = Add<VolumeOFON>();
		volume.t1 = new Texture2D();
		volume.t2 = new Texture2D();
		scripts = [tap, restart, share, volume];
		Send("Start");
		Console.WriteLine($"level {level} loaded");
	}

	static void Frame(float seconds) {
		// Scaled time only: with timeScale 0, as Main sets it, "wait 5" leaves Time.time
		// unchanged.
		Time.time += seconds * Time.timeScale;
		var due = MonoBehaviour.waiting.FindAll(entry => entry.time <= Time.time);
		// Due entries are removed before any runs, so actions they schedule wait for a later
		// frame.
		MonoBehaviour.waiting.RemoveAll(due.Contains);
		due.ForEach(entry => entry.action());
		Send("Update");
		Send("OnGUI");
		// Input and clicks last one frame; -1 marks no click.
		Input.pressed = null;
		GUI.clickX = GUI.clickY = -1;
	}

	public static void Main() {
		Time.timeScale = 0;
		// Level loads requested by scripts come back through Load.
		Application.loader = Load;
		Load(0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			var words = line.Split(' ');
			if (words[0] == "wait")
				Frame(float.Parse(words[1]));
			else {
				// Any non-wait command is a Fire1 press in a zero-length frame; three words also
				// give click coordinates.
				Input.pressed = "Fire1";
				if (words.Length == 3) {
					GUI.clickX = float.Parse(words[1]);
					GUI.clickY = float.Parse(words[2]);
				} else if (words[0] == "click")
					scripts.Find(script => script.name == words[1]).SendMessage("OnMouseDown");
				Frame(0);
			}
			Console.WriteLine($"time x{Time.timeScale}, tap text {tap.tapToPlay.enabled}, share hover {share.shareapp_hover.activeSelf}, audio paused {AudioListener.pause}");
		}
		Send("OnApplicationQuit");
	}
}
