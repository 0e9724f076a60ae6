// The start: a console host that plays Unity's part. It hands SmartAssets to the store, loads scene 0,
// then reads commands: load NAME|INDEX, tap X Y, tap NAME, run N, show, prefs.
using System;
using System.Globalization;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	public static void Main () {
		Start();
		string line;
		while((line = Console.ReadLine()) != null) {
			Execute(line);
		}
	}

	public static void Start () {
		// The list is menu at index 0, level1 to level84 at 1 to 84, bonus1 to bonus11 at 85 to 95
		// and map at 96, so "load 96" opens the map.
		Engine.buildList = new[] { "menu" }.Concat(Enumerable.Range(1, 84).Select(n => "level" + n))
			.Concat(Enumerable.Range(1, 11).Select(n => "bonus" + n)).Concat(new[] { "map" }).ToArray();
		Engine.buildScene = Scenes.Build;
		// The store is initialized before the first scene is loaded.
		SoomlaStore.Initialize(new SmartAssets());
		Execute("load 0");
	}

	public static void Execute (string line) {
		// Empty entries are dropped, so repeated spaces still give clean words and a blank line
		// does nothing.
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if(w.Length == 0) return;
		float x, y;
		int n;
		if(w[0] == "load" && w.Length == 2) {
			// A number counts as a build index only when it is inside the list; "load 200" falls
			// through as the name "200", fails the check below and is reported as an unknown
			// scene.
			string name = int.TryParse(w[1], out n) && n >= 0 && n < Engine.buildList.Length ? Engine.buildList[n] : w[1];
			if(!Engine.buildList.Contains(name)) {
				Console.WriteLine("unknown scene: " + w[1]);
				return;
			}
			Engine.Load(name);
			// One frame runs right after the load.
			Engine.Frame();
		}
		else if(w[0] == "tap" && w.Length == 3 && Number(w[1], out x) && Number(w[2], out y)) {
			Engine.Tap(new Vector3(x, y, 0));
		}
		else if(w[0] == "tap" && w.Length == 2) {
			// A tap by name lands at the object's world position, the same path as a tap by
			// coordinates.
			GameObject g = GameObject.Find(w[1]);
			if(g == null) Console.WriteLine("no active object: " + w[1]);
			else Engine.Tap(g.transform.position);
		}
		else if(w[0] == "run" && w.Length == 2 && int.TryParse(w[1], out n)) {
			// A zero or negative count runs no frames.
			for(int i = 0; i < n; i++) Engine.Frame();
		}
		else if(line.Trim() == "show") {
			Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
			foreach(GameObject g in Engine.Active()) Console.WriteLine(Show(g));
		}
		else if(line.Trim() == "prefs") {
			foreach(var p in PlayerPrefs.All) Console.WriteLine(p.Key + " = " + p.Value);
		}
		else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	static bool Number (string s, out float f) {
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	// One line an object: what it shows.
	public static string Show (GameObject g) {
		Transform t = g.transform;
		string s = g.name + " " + t.position;
		if(t.localScale != new Vector3(1, 1, 1)) s += " scale " + t.localScale;
		if(t.eulerAngles.z != 0) s += " rot " + t.eulerAngles.z.ToString("0.0");
		GUIText gt = g.GetComponent<GUIText>();
		if(gt != null) s += " text \"" + gt.text + "\"";
		Text tx = g.GetComponent<Text>();
		if(tx != null) s += " text \"" + tx.text + "\" " + tx.color;
		Renderer r = g.renderer;
		if(r != null) s += " renderer " + (r.enabled ? "on " : "off ") + r.material.color;
		Image im = g.GetComponent<Image>();
		if(im != null) s += " image " + im.color;
		Button b = g.GetComponent<Button>();
		if(b != null) s += " button " + (b.enabled ? "on " : "off ") + b.colors.normalColor;
		Animator a = g.GetComponent<Animator>();
		if(a != null && (a.state != null || a.bools.Count > 0)) s += " animator " + a;
		LevelEndWindowScript w = g.GetComponent<LevelEndWindowScript>();
		if(w != null) s += " win " + w.win + (w.appear ? " up" : " hidden");
		AudioSource au = g.GetComponent<AudioSource>();
		if(au != null && au.played != null) s += " sound " + au.played.name;
		return s;
	}
}
