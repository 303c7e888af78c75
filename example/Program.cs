// The host, in place of Unity's player and scene files: builds the scenes, plays a frame (0.02 s)
// per input line and prints the world.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	static int level;
	static Transform pers, slot;
	/// <summary>
	/// Behaviours that have already been sent Start. It is cleared on each Load, so a new scene's
	/// behaviours start in their first frame in which they are enabled and on an active object.
	/// </summary>
	static HashSet<MonoBehaviour> started = new();

	// A size gives a box collider; an item is tagged "Items" and has a Rigidbody.
	static GameObject Make(string name, float x, float y, float z, float size = 0, bool item = false)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		if (size > 0)
		{
			g.transform.localScale = new Vector3(size, size, size);
			g.AddComponent<Collider>();
		}
		if (item)
		{
			g.tag = "Items";
			g.AddComponent<Rigidbody>();
		}
		return g;
	}

	/// <summary>
	/// Builds an item and takes it out of GameObject.scene, so it is never updated, simulated or
	/// printed and only serves as the object Instantiate copies.
	/// </summary>
	static GameObject Prefab(string name, float size)
	{
		GameObject g = Make(name, 0, 0, 0, size, true);
		GameObject.scene.Remove(g);
		return g;
	}

	static void Load(int n)
	{
		GameObject.scene.Clear();
		started.Clear();
		level = n;
		// pers stays null on the menu, which makes Frame skip moving the slot.
		pers = null;
		if (n == 0)
		{
			GameObject c1 = Make("Canvas1", 0, 0, 0), c2 = Make("Canvas2", 0, 0, 0), cam = Make("Main Camera", 0, 1, -10);
			MainMenu menu = c1.AddComponent<MainMenu>();
			Back back = c2.AddComponent<Back>();
			menu.Canvas1 = back.Canvas1 = c1;
			menu.Canvas2 = back.Canvas2 = c2;
			// GameObject.All leaves out inactive objects, so Canvas2's Back gets no Update, OnGUI
			// or named call until the canvas is shown.
			c2.active = false;
			cam.AddComponent<Camera>();
			cam.AddComponent<MainCameraMove>();
			return;
		}
		// A 1000 by 1 by 1000 box centred at y -0.5, so its top is at y 0; the key, at 0.5 with
		// size 1, rests on it.
		Make("Terrain", 0, -0.5f, 0, 1).transform.localScale = new Vector3(1000, 1, 1000);
		GameObject p = Make("pers", 0, 2, 0), esc;
		pers = p.transform;
		slot = Make("slot", 0, 2, 2).transform;
		Make("key", 2, 0.5f, 2, 1, true);
		Make("lock", 5, 1.5f, 5, 1).AddComponent<oncoll>();
		Make("door", 7, 1.5f, 7, 1);
		Kinetic kinetic = p.AddComponent<Kinetic>();
		kinetic.cubic1 = Make("cubic1", -3, 3, 3, 1, true);
		kinetic.cubic2 = Make("cubic2", -4, 3, 3, 1, true);
		kinetic.cubic3 = Make("cubic3", -5, 3, 3, 1, true);
		esc = Make("Canvas1", 0, 0, 0);
		esc.AddComponent<BackTomenu>();
		esc.AddComponent<back>();
		esc.active = false;
		// EscMenu before move: a frame with Escape held does not walk.
		EscMenu pause = p.AddComponent<EscMenu>();
		pause.Canvas1 = esc;
		pause.pers = pause.camera = p;
		p.AddComponent<Camera>();
		p.AddComponent<move>().obj = p;
		p.AddComponent<BlockSpawn>().cube = Prefab("cube", 1);
		SpawnBlock1 big = p.AddComponent<SpawnBlock1>();
		Block2 cubs = p.AddComponent<Block2>();
		big.BigCube = Prefab("BigCube", 2);
		cubs.cubs = Prefab("cubs", 1);
		// Both start disabled, so Frame sends them no Start, Update or OnGUI until something
		// enables them.
		big.enabled = cubs.enabled = false;
		p.AddComponent<ChangeColor>().col = p;
		p.AddComponent<Grab>().slot = slot;
		p.AddComponent<GUICH>().CrossHair = new Texture2D { name = "CrossHair" };
	}

	/// <summary>
	/// Plays one frame in this order: Start and then Update for each enabled behaviour on an active
	/// object, the slot follow, one physics step, OnGUI, the named calls, and last any pending
	/// level. A LoadLevel call therefore takes effect only after the whole frame has run.
	/// </summary>
	static void Frame(List<string> calls)
	{
		GUI.drawn.Clear();
		foreach (MonoBehaviour m in GameObject.All<MonoBehaviour>())
		{
			if (!m.enabled || !m.gameObject.active) continue;
			if (started.Add(m)) m.Send("Start");
			m.Send("Update");
		}
		// Keeps the slot 2 units ahead of pers along its facing. Unrotated at (0, 2, 0), that
		// gives (0, 2, 2), where Load first places it.
		if (pers != null) slot.position = pers.position + pers.rotation * Vector3.forward * 2;
		Physics.Simulate(Time.deltaTime);
		foreach (MonoBehaviour m in GameObject.All<MonoBehaviour>()) if (m.enabled) m.Send("OnGUI");
		foreach (string call in calls)
			foreach (MonoBehaviour m in GameObject.All<MonoBehaviour>()) m.GetType().GetMethod(call, Type.EmptyTypes)?.Invoke(m, null);
		if (Application.next >= 0) Load(Application.next);
		Application.next = -1;
	}

	public static void Main()
	{
		// Invariant culture makes float.Parse and the printed numbers use a dot in any locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Cursor.visible = true;
		Application.quit = false;
		Input.held = new();
		Load(0);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			var keys = new HashSet<KeyCode>();
			var calls = new List<string>();
			int frames = 1;
			Input.axes = new();
			GUI.click = null;
			// Word forms: *n plays the line for n frames, @x,y clicks at that point, name=value
			// sets an axis with _ read as a space, a KeyCode name is held, and any other word is a
			// call.
			foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = word.TrimStart('*', '@').Split(',', '=');
				if (word[0] == '*') frames = int.Parse(parts[0]);
				else if (word[0] == '@') GUI.click = new Vector3(float.Parse(parts[0]), float.Parse(parts[1]), 0);
				else if (parts.Length > 1) Input.axes[parts[0].Replace('_', ' ')] = float.Parse(parts[1]);
				else if (Enum.TryParse(word, out KeyCode key)) keys.Add(key);
				else calls.Add(word);
			}
			// Keys stay held through all of the line's frames, so press and release edges fall
			// only on its first frame.
			for (int i = 0; i < frames && !Application.quit; i++)
			{
				Input.was = Input.held;
				Input.held = keys;
				Frame(calls);
			}
			Console.WriteLine($"level {level}, cursor visible: {Cursor.visible}");
			foreach (GameObject g in GameObject.scene.Where(g => g.active)) Console.WriteLine(g.name + " " + g.transform.position);
			foreach (string d in GUI.drawn) Console.WriteLine("GUI: " + d);
		}
	}
}
