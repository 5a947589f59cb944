// Plays the Unity engine's part for monta sniper on the stand-in in stubs/UnityEngine: builds each level's
// objects from the real scripts, with blank placeholder art, runs the frame loop at a fixed step and takes
// typed input: click X Y (a tap on the 480x800 screen), key Escape, wait SECONDS.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Engine
{
	/// <summary>
	/// Seconds per frame: Wait runs Math.Round(seconds / step) frames, so one second is 50, and
	/// each frame's deltaTime is this times Time.timeScale.
	/// </summary>
	public const float step = 0.02f;
	public static string level;
	/// <summary>
	/// Scripts already sent Start; Frame adds each it finds on a live object, so a copy made
	/// mid-level gets Start on its first frame, and Load clears the set.
	/// </summary>
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	static Texture Art(string name, int width, int height) => new Texture { name = name, width = width, height = height };
	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Only objects on GameObject.live get frames, collisions and printing; the notes, explosions
	/// and combo signs below are built with new GameObject alone and stay off it, reachable only
	/// through the fields they are set into.
	/// </summary>
	static GameObject Put(string name, float x, float y, float z, params Component[] components)
	{
		GameObject obj = new GameObject(name, components);
		obj.transform.position = new Vector3(x, y, z);
		GameObject.live.Add(obj);
		return obj;
	}

	/// <summary>
	/// The Collider brings the wall into Overlap with its x scale as width: a unit note overlaps a
	/// width 6 wall at x 0 when its x is within 3.5 and its z within 1, which covers every lane.
	/// </summary>
	static void Wall(string tag, float x, float y, float z, float width, params Component[] components)
	{
		GameObject wall = Put(tag, x, y, z, components.Append(new Collider()).ToArray());
		wall.tag = tag;
		wall.transform.localScale = new Vector3(width, 1f, 1f);
	}

	static Dictionary<string, Action> levels = new Dictionary<string, Action>
	{
		["menu"] = () => Put("BOTONERAmenuu", 0, 0, 0, new BOTONERAmenuu { botonP = Art("botonP", 130, 130), botonQ = Art("botonQ", 130, 130), nivelParaRetry = "juego", areaWidth = 480, areaHeight = 800 }),
		["juego"] = () =>
		{
			Put("BOTONESyPUNTOS", 0, 0, 0, new BOTONESyPUNTOS { boton1 = Art("boton1", 130, 130), boton2 = Art("boton2", 130, 130), boton3 = Art("boton3", 130, 130), nivelParaRetry = "juego", areaWidth = 480, areaHeight = 800 });
			// Lane 1 on the right under boton1, lane 3 on the left under boton3; notes come down z toward the player.
			for (int lane = 1; lane <= 3; lane++)
			{
				GameObject explo = new GameObject("explosion", new tiempoViodaExplosion());
				GameObject nota = new GameObject("nota", new Collider(), new notaMovimiento(), new notaScript { soyNota1 = lane == 1, soyNota2 = lane == 2, soyNota3 = lane == 3, explo = explo });
				// Spawners stand at x = 4 - 2 * lane: 2, 0 and -2 for lanes 1 to 3.
				Put("ENVIADORnotas" + lane, 4 - 2 * lane, 0, 10, new ENVIADORnotas { nota = nota, tiempoAntesEmpezar = 1 });
			}
			Wall("detectorNota", 0, 0, 0, 6);
			Wall("finCamino", 0, 0, -3, 6);
			// Each miss moves the meter 2 * step down, each hit 1 * step up: ten misses reach the bottom, ten hits the top.
			Wall("medidor", 0, 10, 0, 1, new medidor());
			// Both one unit wide, the meter touches this limit once its x is below -0.38 and the
			// top one once above 0.19.
			Wall("limiteAbajoMedidor", -1.38f, 10, 0, 1);
			Wall("limiteArribaMedidor", 1.19f, 10, 0, 1);
			Put("presentadorCarteles", 0, 5, 0, new presentadorCarteles { combo1 = new GameObject("combo1", new carteles()), combo2 = new GameObject("combo2", new carteles()), combo3 = new GameObject("combo3", new carteles()) });
			Put("manejadorSonidos", 0, 0, 0, new AudioSource(), new manejadorSonidos { combo = Clip("combo"), nota = Clip("nota"), perdioS = Clip("perdio"), PerdioNotaS = Clip("perdioNota") });
			Put("piso", 0, -1, 0, new giroPiso());
			Put("ecualizador", 0, 5, 12, new Renderer(), new ecualizadorMovimiento());
		},
		["publicidad2013"] = () =>
		{
			Put("Gui", 0, 0, 0, new Gui { habilitoLogo = true, logoEmpresa = Art("logoEmpresa", 300, 200), aparecerEnSegundos = 3, areaWidth = 800, areaHeight = 480 });
			Put("pruebaURL", 0, 0, 0, new pruebaURL());
		},
	};

	/// <summary>
	/// Drops the live objects, the started set and any pending level before building the new one;
	/// an unknown name throws KeyNotFoundException.
	/// </summary>
	public static void Load(string name)
	{
		level = name;
		Application.levelToLoad = null;
		GameObject.live.Clear();
		started.Clear();
		levels[name]();
	}

	/// <summary>
	/// GetMethod by name alone finds only public methods; the method must take exactly the
	/// arguments given, and if none is found nothing happens.
	/// </summary>
	static void Send(MonoBehaviour script, string message, params object[] args) => script.GetType().GetMethod(message)?.Invoke(script, args);

	/// <summary>
	/// Axis-aligned boxes centred on position and sized by localScale, rotation ignored; the test
	/// is strict, so unit boxes exactly 1 apart do not touch.
	/// </summary>
	static bool Overlap(Transform a, Transform b) =>
		Math.Abs(a.position.x - b.position.x) < (a.localScale.x + b.localScale.x) / 2 &&
		Math.Abs(a.position.y - b.position.y) < (a.localScale.y + b.localScale.y) / 2 &&
		Math.Abs(a.position.z - b.position.z) < (a.localScale.z + b.localScale.z) / 2;

	// One frame as Unity runs it: Start, OnTriggerStay, Update, OnGUI, then destroyed objects go and a level asked for loads.
	public static void Frame(Vector2? tap = null, KeyCode? key = null)
	{
		Input.tap = tap;
		Input.key = key;
		// With timeScale 0, deltaTime is 0 and Time.time stops, but scripts still get every call.
		Time.deltaTime = step * Time.timeScale;
		Time.time += Time.deltaTime;
		// A snapshot: objects made this frame wait for the next, and destroyed ones still get the
		// rest of this one.
		List<GameObject> objects = GameObject.live.ToList();
		List<MonoBehaviour> scripts = objects.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToList();
		foreach (MonoBehaviour script in scripts)
			if (started.Add(script))
				Send(script, "Start");
		List<GameObject> bodies = objects.Where(obj => obj.GetComponent<Collider>() != null).ToList();
		// Every ordered pair, so each of two overlapping bodies gets the other's Collider.
		foreach (GameObject a in bodies)
			foreach (GameObject b in bodies)
				if (a != b && Overlap(a.transform, b.transform))
					foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour>())
						Send(script, "OnTriggerStay", b.GetComponent<Collider>());
		foreach (MonoBehaviour script in scripts)
			Send(script, "Update");
		GUI.drawn.Clear();
		foreach (MonoBehaviour script in scripts)
			Send(script, "OnGUI");
		GameObject.live.RemoveAll(Object.destroyed.Contains);
		Object.destroyed.Clear();
		if (Application.levelToLoad != null)
			Load(Application.levelToLoad);
	}

	public static void Wait(float seconds)
	{
		// 2.9 seconds gives 145 frames and Wait(step) one; the loop stops once a script has quit.
		for (int i = 0; i < Math.Round(seconds / step) && !Application.hasQuit; i++)
			Frame();
	}

	static void Print()
	{
		Console.WriteLine("level " + level);
		Console.WriteLine("drawn: " + string.Join("  ", GUI.drawn));
		foreach (GameObject obj in GameObject.live)
		{
			Transform t = obj.transform;
			Console.WriteLine(obj.name + " " + t.position
				+ (t.rotation.Equals(Quaternion.identity) ? "" : " rotation " + t.rotation.eulerAngles)
				+ (t.localScale.Equals(new Vector3(1f, 1f, 1f)) ? "" : " scale " + t.localScale)
				+ (obj.GetComponent<Renderer>() is Renderer r ? " offset " + string.Join(" ", r.material.offsets.Values) : ""));
		}
		if (AudioSource.played.Count > 0)
			Console.WriteLine("played: " + string.Join(" ", AudioSource.played.Select(clip => clip.name)));
		if (Application.openedURL != null)
			Console.WriteLine("opened: " + Application.openedURL);
		// Cleared so each print shows only sounds and URLs since the last one.
		AudioSource.played.Clear();
		Application.openedURL = null;
	}

	public static void Main()
	{
		Load("menu");
		Frame();
		Print();
		for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				switch (words[0])
				{
					// A click is a frame with the tap, then one without it.
					case "click": Frame(new Vector2(float.Parse(words[1]), float.Parse(words[2]))); Wait(step); break;
					case "key": Frame(key: Enum.Parse<KeyCode>(words[1])); Wait(step); break;
					case "wait": Wait(float.Parse(words[1])); break;
					default: throw new FormatException();
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("commands: click X Y, key Escape, wait SECONDS");
				continue;
			}
			Print();
		}
		Console.WriteLine("quit");
	}
}
