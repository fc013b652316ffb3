/*
 * Runs the closing sequence of a level: the player drags three boxes in turn, a truck drives off,
 * and end-of-level buttons appear. Start plays the Play2 animation, shows an ad and starts a
 * coroutine that makes Box3 draggable. firstBox, secondBox and thirdBox each reward one box, hide
 * it and make the next box draggable (Box3, then Box2, then Box1), so they only work in that
 * order. thirdBox starts the truck drive, and iTween calls truckSt when the truck arrives.
 * allCheks clears the shared GameManager.Instance progress flags for a replay.
 */
using UnityEngine;
using System.Collections;

public class Final : MonoBehaviour
{
	void Start ()
	{
		// The arrow hint and Box3's Drag wait half a second inside the coroutine. The animation
		// and the ad start at once.
		StartCoroutine (arrow());
		GameObject.Find ("Play2").GetComponent<tk2dSpriteAnimator>().Play();
		TsAdsManager.ShowChartboost();
	}

	/// <summary>
	/// Puts Arrow at Box3's start point and loops it to a fixed end point once a second. With
	/// LoopType.loop it jumps back to the start after each pass rather than returning.
	/// </summary>
	IEnumerator arrow()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.694f,-1.843f);
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash ("x",-0.9549141f, "y", -0.9496008f, "time", 1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		GameObject.Find("Box3").AddComponent<Drag>();
	}

	/// <summary>
	/// The first four steps are the same in all three box methods: a particle burst at one fixed
	/// spot and the task sound.
	/// </summary>
	public void firstBox()
	{
		GameObject.Find ("TaskParticle").transform.localPosition = new Vector2(-0.11f,-0.79f);
		// Sorting order 50 draws the particles above sprites that have a lower order.
		GameObject.Find ("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play ();
		// The box is hidden by setting its alpha to 0, not disabled, so its GameObject can still
		// be found and is still in the scene.
		GameObject.Find ("Box3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("Box2").AddComponent<Drag>();
		// Alpha 1 makes the arrow fully visible again before it points at the next box.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		// The arrow's start point steps down with each box: y is -1.843 for Box3, -2.306 for Box2
		// and -2.652 for Box1. The end point stays the same.
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.701f,-2.306f);
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash ("x", -0.9549141f, "y", -0.9496008f, "time", 1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}

	public void secondBox()
	{
		GameObject.Find ("TaskParticle").transform.localPosition = new Vector2(-0.11f,-0.79f);
		GameObject.Find ("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Box2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("Box1").AddComponent<Drag>();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.757f,-2.652f);
		iTween.MoveTo(GameObject.Find("Arrow"), iTween.Hash ("x", -0.9549141f, "y", -0.9496008f, "time", 1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
	}

	public void thirdBox()
	{
		GameObject.Find ("TaskParticle").transform.localPosition = new Vector2(-0.11f,-0.79f);
		GameObject.Find ("TaskParticle").GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find ("TaskParticle").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("TaskSound").GetComponent<AudioSource>().Play ();
		GameObject.Find ("Box1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// The last box adds no Drag and does not move the arrow. It starts the truck instead.
		StartCoroutine (truckmove());
	}

	/// <summary>
	/// Timing after thirdBox: a 1 s wait plus the 1 s tween delay starts the truck and camera at 2
	/// s. The second 1 s wait starts the tyres at that same moment. Both tweens run 9 s and end
	/// near 11 s.
	/// </summary>
	IEnumerator truckmove()
	{
		yield return new WaitForSeconds(1f);
		// iTween looks up "truckSt" by name on this gameObject, so renaming that method stops the
		// end sequence from running.
		iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash ("x", 40.95f, "y", -1.18f, "time", 9f, "delay",1f,"easetype", iTween.EaseType.linear,"oncomplete","truckSt","oncompletetarget",gameObject));
		// The camera tween has the same time, delay and easing as the truck tween, so the camera
		// follows it and stops with it. Only the truck tween triggers truckSt.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash ("x", 39.29f, "y", 0f, "time", 9f, "delay",1f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		// The tyre spins loop with no end, so truckSt must stop them.
		iTween.RotateAdd(GameObject.Find("Tyre1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
		iTween.RotateAdd(GameObject.Find("Tyre2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 300f, "easeType", iTween.EaseType.linear));
	}

	void truckSt()
	{

		iTween.Stop(GameObject.Find("Tyre1"));
		iTween.Stop(GameObject.Find("Tyre2"));
		GameObject.Find ("SceneParticle").GetComponent<Renderer>().sortingOrder = 60;
		GameObject.Find ("SceneParticle").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("SceneSOund").GetComponent<AudioSource>().Play ();
		// The three buttons slide to x 35.6 and stack at y 2.16, 0.66 and -0.92. Each waits 1 s
		// and then bounces in over 2 s.
		iTween.MoveTo(GameObject.Find("HomeBtn"), iTween.Hash ("x", 35.6f, "y", 2.16f, "time", 2f, "delay",1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("ReplayBtn"), iTween.Hash ("x", 35.6f, "y", 0.66f, "time", 2f, "delay",1f,"easetype", iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("RateBtn"), iTween.Hash ("x", 35.6f, "y", -0.92f, "time", 2f, "delay",1f,"easetype", iTween.EaseType.easeOutElastic));
	}


	/// <summary>
	/// Sets every listed spoon, sugar, tray, bottle and flavour flag to false so scene 1 starts
	/// fresh on replay.
	/// </summary>
	void allCheks()
	{
		GameManager.Instance.spoon1set = false;
		GameManager.Instance.spoon1up = false;
		GameManager.Instance.spoon1down = false;
		GameManager.Instance.Sugar1set = false;
		
		GameManager.Instance.spoon2up = false;
		GameManager.Instance.spoon2down = false;
		GameManager.Instance.spoon2set = false;
		
		GameManager.Instance.spoon3up = false;
		GameManager.Instance.spoon3down = false;
		GameManager.Instance.Sugar2set = false;
		
		GameManager.Instance.spoon4down = false;
		GameManager.Instance.spoon4up = false;
		GameManager.Instance.spoon3set = false;
		
		GameManager.Instance.spoon5up = false;
		GameManager.Instance.spoon5down = false;
		GameManager.Instance.Sugar3set = false;
		
		GameManager.Instance.spoon6down = false;
		GameManager.Instance.spoon6up = false;
		
		// Tray
		
		GameManager.Instance.tray1 = false;
		GameManager.Instance.tray1down = false;
		GameManager.Instance.tray1up = false;
		GameManager.Instance.tray1Set = false;
		
		GameManager.Instance.tray2down = false;
		GameManager.Instance.tray2up = false;
		GameManager.Instance.tray2 = false;
		
		GameManager.Instance.tray3down = false;
		GameManager.Instance.tray3up = false;
		GameManager.Instance.tray2Set = false;
		
		GameManager.Instance.tray4down = false;
		GameManager.Instance.tray4up = false;
		GameManager.Instance.tray3 = false;
		
		GameManager.Instance.tray5down = false;
		GameManager.Instance.tray5up = false;
		GameManager.Instance.tray3Set = false;
		
		GameManager.Instance.tray6down = false;
		GameManager.Instance.tray6up = false;
		
		// handle goes back to 1, not 0, unlike the flags around it.
		GameManager.Instance.handle = 1;
		
		// Bottle
		
		GameManager.Instance.bottle1up = false;
		GameManager.Instance.bottle1Set = false;
		GameManager.Instance.bottle1down = false;
		
		GameManager.Instance.bottle2up = false;
		GameManager.Instance.bottle2Set = false;
		GameManager.Instance.bottle2down = false;
		
		GameManager.Instance.bottle3up = false;
		GameManager.Instance.bottle3Set = false;
		GameManager.Instance.bottle3down = false;
		
		GameManager.Instance.bottle4up = false;
		GameManager.Instance.bottle4Set = false;
		GameManager.Instance.bottle4down = false;
		
		// Flavour
		
		GameManager.Instance.flavour1down = false;
		GameManager.Instance.flavour1Set = false;
		GameManager.Instance.flavour1up = false;
		
		GameManager.Instance.flavour2down = false;
		GameManager.Instance.flavour2Set = false;
		GameManager.Instance.flavour2up = false;
		
		GameManager.Instance.flavour3down = false;
		GameManager.Instance.flavour3Set = false;
		GameManager.Instance.flavour3up = false;
		
		GameManager.Instance.flavour4down = false;
		GameManager.Instance.flavour4Set = false;
		GameManager.Instance.flavour4up = false;

	}

	void homeBtn()
	{
		Application.LoadLevel(0);
	}

	/// <summary>
	/// The scene-1 load is requested first, and then allCheks resets the shared flags in the same
	/// call.
	/// </summary>
	void replayBtn()
	{
		Application.LoadLevel(1);
		allCheks();
	}

	void rateBtn()
	{
		TsAdsManager.RateUs();
	}

	void Update ()
	{

	}
}
