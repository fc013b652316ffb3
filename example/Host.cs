// The example host: it plays Unity's part for the game's scripts. It builds each level's objects,
// loads level 0 at start as Unity does, then reads commands from standard input, echoing each.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host
{
	static readonly Type Sprite = typeof(tk2dSprite);
	static readonly Type Particle = typeof(ParticleSystem);

	static void Main()
	{
		// Builder must be set before the first Load, because Load clears the objects and then
		// calls Builder(level) to make the new ones.
		Player.Builder = Build;
		// Level 0 is built here but no frame runs, so its behaviours get Start on the first
		// command that runs a frame. That means any command except "show".
		Player.Load(0);
		string line;
		// Blank lines and lines starting with # are skipped without an echo. The # test uses the
		// untrimmed line, so a # after leading spaces still reaches Do.
		while ((line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0 && !line.StartsWith("#"))
				Do(line);
	}

	/// <summary>Makes the objects of a level with the components that its scripts fetch.</summary>
	public static void Build(int level)
	{
		// Level 6 gets no "Main Camera". Its only camera is "tk2dCamera", so Camera.main, which
		// returns the first object with a Camera, finds that one.
		if (level != 6)
			Make("Main Camera", 0f, 0f, typeof(Camera));
		if (level == 0) {
			Make("Logo", 0f, 0f, typeof(Logo));
			// A zero x and y scale starts the object invisible until something scales it up.
			Make("Kids", -2f, 2f).transform.localScale = new Vector3(0f, 0f, 1f);
			Make("Fun", 0f, 2f).transform.localScale = new Vector3(0f, 0f, 1f);
			Make("Studio", 2f, 2f).transform.localScale = new Vector3(0f, 0f, 1f);
			// The hat clip has 12 frames at 24 fps and doesn't loop. At 0.02 s a frame, it reports
			// AnimationCompleted about half a second after Play.
			Make("HatAnim", 0f, 0.5f, typeof(tk2dSpriteAnimator)).GetComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip { frames = 12, fps = 24f };
			Make("MainMenu", 0f, 10f);
			Make("MenuObj", 0f, 0f, typeof(MainMenu));
			// MainMenu.StartMenuObjects tweens this zero scale to 1 over 0.5 s.
			Make("PlayBtn", 0f, -1.5f).transform.localScale = new Vector3(0f, 0f, 1f);
		}
		if (level == 1) {
			Make("SelectionFlavour", 0f, 0f, typeof(SelectionFlavour));
			// The BoxCollider is what lets the bottle get mouse messages. At scale 1 it spans 1 ×
			// 1 around the position.
			Make("GreenBottle", 0.66f, 6f, typeof(BoxCollider));
			Make("RedBottle", 1.5f, 6f, typeof(BoxCollider));
			Make("YellowBottle", 2.36f, 6f, typeof(BoxCollider));
			Make("ShineParticle", 1.5f, 1f, typeof(Renderer), Particle);
		}
		if (level == 3) {
			Make("SugarMelting", 0f, 0f, typeof(SugarMelting));
			Make("Arrow", 0f, 5f, Sprite);
			Make("Spoon", -2.7f, -1.6f, Sprite);
			for (int i = 1; i <= 3; i++) {
				Make("Try" + i, 20.06f, 1.8f, Sprite);
				Make("Try" + i + "Sugar", 20.06f, 1.8f, Sprite);
			}
		}
		if (level == 4) {
			Make("Mixing", 0f, 0f, typeof(Mixing));
			Make("Arrow", 0f, 5f, Sprite);
			for (int i = 1; i <= 3; i++)
				Make("Try" + i, -4.7f + 1.1f * i, -0.1f, Sprite);
		}
		if (level == 5) {
			Make("BottlePacking", 0f, 0f, typeof(BottleMaking));
			Make("Arrow", 0f, 5f, Sprite);
			// These are each bottle's home x. The same values appear in BottleMaking's arrow
			// positions and in the tests.
			float[] homes = { -2.524439f, -2.257f, -1.98f, -1.66f };
			for (int i = 1; i <= 4; i++) {
				Make("Bottle" + i, homes[i - 1], 0.6f, Sprite).transform.localScale = new Vector3(0.2949488f, 0.2949488f, 1f);
				Make("Drink" + i, homes[i - 1], 0.6f, Sprite);
				Make("Lid" + i, homes[i - 1], 0.8f, Sprite);
				Make("Gas" + i + "Particle", homes[i - 1], 0.8f, typeof(Renderer));
			}
		}
		if (level == 6) {
			Make("FinalScene", 0f, 0f, typeof(Final));
			Make("tk2dCamera", 0f, 0f, typeof(Camera));
			Make("Arrow", 0f, 5f, Sprite);
			Make("Box3", -3.2f, -1.2f, Sprite);
			Make("Box2", -3.2f, -2.4f, Sprite);
			Make("Box1", -2f, -2.6f, Sprite);
			Make("Play2", 3f, 2f, typeof(tk2dSpriteAnimator)).GetComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip { frames = 8, fps = 12f, loops = true };
			Make("TaskParticle", 0f, 0f, typeof(Renderer), Particle);
			Make("SceneParticle", 39f, 0f, typeof(Renderer), Particle);
			Make("TaskSound", 0f, 0f, typeof(AudioSource));
			Make("SceneSOund", 39f, 0f, typeof(AudioSource));
			Make("Truck", 1.5f, -1.18f);
			Make("Tyre1", 0.5f, -2f);
			Make("Tyre2", 2.5f, -2f);
			Make("HomeBtn", 46f, 2.16f);
			Make("ReplayBtn", 46f, 0.66f);
			Make("RateBtn", 46f, -0.92f);
		}
	}

	/// <summary>
	/// The constructor adds the Transform first and then each listed type, with its
	/// [RequireComponent] types before it. It also registers the object, so GameObject.Find sees it
	/// at once.
	/// </summary>
	static GameObject Make(string name, float x, float y, params Type[] components)
	{
		GameObject made = new GameObject(name, components);
		made.transform.localPosition = new Vector3(x, y, 0f);
		return made;
	}

	/// <summary>Carries out one command line, echoing it.</summary>
	public static void Do(string line)
	{
		Console.WriteLine("> " + line);
		string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Numbers are parsed with the invariant culture, so "0.6" reads the same in any locale. A
		// missing or non-numeric word throws.
		Func<int, float> number = i => float.Parse(word[i], CultureInfo.InvariantCulture);
		switch (word[0]) {
		case "press":
			Player.Press(number(1), number(2));
			break;
		case "move":
			Player.Move(number(1), number(2));
			break;
		case "release":
			Player.Release();
			break;
		// A drag takes three frames. Press sends OnMouseDown to the collider under the point, Move
		// sends OnMouseDrag, and Release sends OnMouseUp. For example, "drag -2.524439 0.6 0 3"
		// picks up Bottle1 at home and drops it at (0, 3).
		case "drag":
			Player.Press(number(1), number(2));
			Player.Move(number(3), number(4));
			Player.Release();
			break;
		case "wait":
			Player.Wait(number(1));
			break;
		case "send":
			// A fourth word is passed to the method as an int. An unknown object name makes Find
			// return null, and the call then throws.
			if (word.Length > 3)
				GameObject.Find(word[1]).SendMessage(word[2], int.Parse(word[3]));
			else
				GameObject.Find(word[1]).SendMessage(word[2]);
			// One frame follows, so the Start, Update, coroutines and LoadLevel that the message
			// triggered take effect.
			Player.Frame();
			break;
		case "load":
			Player.Load(int.Parse(word[1]));
			// Load builds the level at once. The frame that follows runs Start, so after "load 5"
			// BottleMaking has already given Bottle1 its Drag.
			Player.Frame();
			break;
		case "show":
			Console.WriteLine(word.Length > 1 ? Show(GameObject.Find(word[1])) : Show());
			break;
		default:
			Console.WriteLine("unknown command: " + word[0]);
			break;
		}
	}

	static string Show(GameObject shown)
	{
		if (shown == null)
			return "no such object";
		Vector3 at = shown.transform.position, scale = shown.transform.localScale;
		tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
		Renderer renderer = shown.GetComponent<Renderer>();
		// The order comes from the tk2dSprite, else from the Renderer, else it prints "-". Alpha
		// is shown only for sprites.
		return string.Format(CultureInfo.InvariantCulture, "{0}: position ({1:0.###}, {2:0.###}) scale ({3:0.###}, {4:0.###}) order {5} alpha {6} drag {7}",
			shown.name, at.x, at.y, scale.x, scale.y,
			sprite != null ? sprite.SortingOrder.ToString() : renderer != null ? renderer.sortingOrder.ToString() : "-",
			sprite != null ? sprite.color.a.ToString(CultureInfo.InvariantCulture) : "-",
			shown.GetComponent<Drag>() != null ? "yes" : "no");
	}

	static string Show()
	{
		string flags = "";
		// Every public bool field of GameManager that is true is listed by name, in the order
		// reflection returns them.
		foreach (FieldInfo field in typeof(GameManager).GetFields())
			if (field.FieldType == typeof(bool) && (bool)field.GetValue(GameManager.Instance))
				flags += " " + field.Name;
		return "flavour " + GameManager.Instance.flavour + " handle " + GameManager.Instance.handle + " flags:" + (flags.Length > 0 ? flags : " none");
	}
}
