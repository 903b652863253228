// The start: stands in for the host program (the engine's player) that builds the scenes and hands the scripts the player's typed input.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Scenes.Begin();
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null) Command(line);
	}

	// One typed command: wait S, move PATH (or X Y), click PATH (or X Y), press, release, type TEXT, key NAME, show [PATH], scene NAME.
	public static void Command(string line)
	{
		string[] words = line.Trim().Split(new char[] { ' ' }, 2);
		string rest = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "wait":
			Engine.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
			break;
		case "move":
			Point(rest);
			Engine.Frame();
			break;
		case "click":
			Point(rest);
			Engine.Frame();
			Engine.Press();
			Engine.Frame();
			Engine.Release();
			Engine.Frame();
			break;
		case "press":
			Engine.Press();
			Engine.Frame();
			break;
		case "release":
			Engine.Release();
			Engine.Frame();
			break;
		case "type":
			Engine.TypeText(rest);
			Engine.Frame();
			break;
		case "key":
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), rest, true);
			Engine.Key(key);
			if (key == KeyCode.Backspace) Engine.TypeText("\b");
			Engine.Frame();
			break;
		case "show":
			if (rest == "") {
				foreach (GameObject g in Engine.Roots()) Show(g.transform);
			} else {
				GameObject g = Engine.Find(rest);
				if (g == null) Engine.Print("no object " + rest); else Show(g.transform);
			}
			break;
		case "scene":
			Engine.Load(rest);
			break;
		case "":
			break;
		default:
			Engine.Print("unknown command: " + line);
			break;
		}
	}

	// PATH, or X Y: a point on the screen (pixels from the bottom left, 1280x720).
	static void Point(string path)
	{
		string[] xy = path.Split(' ');
		float x, y;
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)) {
			Engine.Point(x, y);
			return;
		}
		GameObject g = Engine.Find(path);
		if (g == null) Engine.Print("no object " + path); else Engine.Point(g);
	}

	static void Show(Transform t)
	{
		string line = Engine.PathOf(t) + " " + t.position;
		foreach (Component c in t.gameObject.components) {
			if (c is Renderer && ((Renderer)c).material.mainTexture != null) line += " texture=" + ((Renderer)c).material.mainTexture.name;
			if (c is TextMesh) line += " text=\"" + ((TextMesh)c).text + "\"";
			if (c is Animation && ((Animation)c).current != null) line += " clip=" + ((Animation)c).current;
		}
		Engine.Print(line);
		foreach (Transform child in t.children) Show(child);
	}
}
