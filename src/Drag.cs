/*
 * Makes a sprite with a BoxCollider draggable by mouse and runs the drop logic for scene build
 * indices 3 to 6, branching on the object's name and on step flags held in GameManager.Instance.
 * Unity calls OnMouseDown once on press, OnMouseDrag every frame while the button is held, and
 * OnMouseUp on release; the grab offset stored on press keeps the sprite under the cursor while it
 * moves. In scenes 3 to 5, a press raises the sprite's sorting order and passes a fixed point to
 * the scene controller's downArrow. While dragging, entering a fixed world-space rectangle whose
 * step flag is set snaps the sprite, removes its Drag and BoxCollider, notifies the scene
 * controller and clears that step's flags. A release without a snap usually sends the sprite back
 * to the local position saved in Start, and each handler ends by raising its public event.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so the
/// BoxCollider is required; the snap branches in OnMouseDrag destroy this collider so the object
/// can no longer be picked up.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour {
	
	/// <summary>
	/// Only the z of this vector is read, as the depth passed to ScreenToWorldPoint in both
	/// OnMouseDown and OnMouseDrag; both use the same depth, so the offset taken on press matches
	/// the positions computed while dragging.
	/// </summary>
	Vector3 screenPoint;
	/// <summary>
	/// Difference between the object's world position and the cursor's world point at the moment of
	/// the press, added back on every drag frame so the sprite keeps the point where it was grabbed
	/// instead of jumping its pivot onto the cursor.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Raised at the end of OnMouseDown, after the scene-specific handling; it is only invoked when
	/// at least one handler is subscribed.
	/// </summary>
	public event Action ActionDownEvent;
	
	/// <summary>
	/// Raised at the end of every OnMouseDrag call, including the frame on which the object snaps
	/// into a drop rectangle.
	/// </summary>
	public event Action ActionMoveEvent;
	
	/// <summary>
	/// Raised at the end of OnMouseUp, after the object has been sent back or the arrow restarted.
	/// </summary>
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Local position captured in Start; release handlers restore it so a sprite dropped outside
	/// its target goes back to where it started, and in scene 6 the press handler restores it too.
	/// </summary>
	Vector3 vPosi;

	/// <summary>
	/// Runs once before the first frame, so vPosi holds the position the object had when the scene
	/// started; moving the object later by other means does not update the return point.
	/// </summary>
	void Start () {

		vPosi = transform.localPosition;

	}
	
	/// <summary>
	/// Press handler: computes the grab offset, then, per scene, raises the pressed sprite's
	/// sorting order and tells the scene controller where its arrow should point (scenes 3 to 5) or
	/// hides the arrow (scene 6), before raising ActionDownEvent.
	/// </summary>
	void  OnMouseDown () 
	{
		// Example: object at world (2, 1), cursor maps to world (1.5, 0.5) at the shared depth, so
		// offset is (0.5, 0.5); a later cursor point at (3, 3) then places the object at (3.5,
		// 3.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Scene 3: the Spoon checks six independent down flags and each tray object checks two;
		// every branch that matches runs, so more than one can fire on one press if several flags
		// are true at once.
		if (Application.loadedLevel == 3) {
			// The point passed here, (-2.345962, 0.5246348), lies inside the left spoon rectangle
			// that OnMouseDrag tests (x -3.27 to -1.2, y -0.72 to 1.1), which is the drop target
			// for the spoon1set step.
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon1down == true) {
				// Sorting order 25 puts the spoon above the trays, which this handler raises only
				// to 20.
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(-2.345962f,0.5246348f);
			}		
			// (1.63992, 0.1148033) lies inside the right spoon rectangle used by OnMouseDrag (x
			// 0.28 to 3.01, y -1.45 to 1.13); steps 2, 4 and 6 use this point, steps 1, 3 and 5
			// the left one.
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon2down == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(1.63992f,0.1148033f);
			}	
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon3down == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(-2.345962f,0.5246348f);
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon4down == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(1.63992f,0.1148033f);
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon5down == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(-2.345962f,0.5246348f);
			}			
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon6down == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 25;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(1.63992f,0.1148033f);
			}	
			// Tray flags pair with object names as Try3 for tray1/tray2, Try2 for tray3/tray4 and
			// Try1 for tray5/tray6; the odd flag of each pair points at the first tray rectangle
			// and the even one at the second.
			if (gameObject.transform.name  == "Try3" && GameManager.Instance.tray1down == true) {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 20;
				// (17.36367, 0.7968113) lies inside the first tray rectangle checked in
				// OnMouseDrag (x 15.82 to 18.57, y -0.34 to 1.01).
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.36367f,0.7968113f);
			}	
			if (gameObject.transform.name  == "Try3" && GameManager.Instance.tray2down == true) {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 20;
				// The sprite named Try1Sugar is set to 21, one above the tray's 20, so it keeps
				// drawing over the tray while it is carried.
				GameObject.Find ("Try1Sugar").GetComponent<tk2dSprite>().SortingOrder = 21; 
				// (21.76357, 0.3542532) lies inside the second tray rectangle (x 20.22 to 24.33, y
				// -1.83 to 1.34).
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(21.76357f,0.3542532f);
			}
			if (gameObject.transform.name  == "Try2" && GameManager.Instance.tray3down == true) {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.36367f,0.7968113f);
			}	
			if (gameObject.transform.name  == "Try2" && GameManager.Instance.tray4down == true) {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Try2Sugar").GetComponent<tk2dSprite>().SortingOrder = 21; 
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(21.76357f,0.3542532f);
			}
			if (gameObject.transform.name  == "Try1" && GameManager.Instance.tray5down == true) {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.36367f,0.7968113f);
			}	
			if (gameObject.transform.name  == "Try1" && GameManager.Instance.tray6down == true) {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Try3Sugar").GetComponent<tk2dSprite>().SortingOrder = 21; 
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(21.76357f,0.3542532f);
			}
		}
		// Scene 4 has no step flags: any press on Try1, Try2 or Try3 raises it to 20 and passes
		// the same point, which lies inside the mixing rectangle OnMouseDrag tests (x -0.26 to
		// 3.86, y -0.72 to 1.87).
		if (Application.loadedLevel == 4) {
			if (gameObject.transform.name  == "Try1") {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 20; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(1.688315f,1.407504f);
			}
			if (gameObject.transform.name  == "Try2") {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 20; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(1.688315f,1.407504f);
			}	
			if (gameObject.transform.name  == "Try3") {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 20; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(1.688315f,1.407504f);
			}	
		}
		// Scene 5 has two stages per bottle: the bottleNdown flags go with the filling rectangle
		// and the flavourNdown flags with the packing rectangle.
		if (Application.loadedLevel == 5) {
			if (gameObject.transform.name  == "Bottle1" && GameManager.Instance.bottle1down == true) {
				// Enlarges the bottle to full scale while it is carried; the matching OnMouseUp
				// branch shrinks it back to 0.2949488.
				GameObject.Find ("Bottle1").transform.localScale = new Vector3 (1f, 1f, 1f);
				GameObject.Find ("Bottle1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink1").GetComponent<tk2dSprite>().SortingOrder = 21;
				// (1.367426, 0.3231157) lies inside the bottle rectangle OnMouseDrag checks (x
				// 0.33 to 2.93, y -1.41 to 0.46).
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(1.367426f,0.3231157f);
			}
			if (gameObject.transform.name  == "Bottle2" && GameManager.Instance.bottle2down == true) {
				GameObject.Find ("Bottle2").transform.localScale = new Vector3 (1f, 1f, 1f);
				GameObject.Find ("Bottle2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink2").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(1.367426f,0.3231157f);
			}
			if (gameObject.transform.name  == "Bottle3" && GameManager.Instance.bottle3down == true) {
				GameObject.Find ("Bottle3").transform.localScale = new Vector3 (1f, 1f, 1f);
				GameObject.Find ("Bottle3").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink3").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(1.367426f,0.3231157f);
			}
			if (gameObject.transform.name  == "Bottle4" && GameManager.Instance.bottle4down == true) {
				GameObject.Find ("Bottle4").transform.localScale = new Vector3 (1f, 1f, 1f);
				GameObject.Find ("Bottle4").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink4").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(1.367426f,0.3231157f);
			}
			// The flavour stage leaves the scale alone and raises the drink, lid and gas layers to
			// 21 and 22 so they stay stacked above the bottle's 20.
			if (gameObject.transform.name  == "Bottle1" && GameManager.Instance.flavour1down == true) {
				GameObject.Find ("Bottle1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink1").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("Lid1").GetComponent<tk2dSprite>().SortingOrder = 22;
				// The gas object is drawn through a plain Renderer, so its sortingOrder property
				// is set here rather than the tk2dSprite one.
				GameObject.Find ("Gas1Particle").GetComponent<Renderer>().sortingOrder = 22;
				// (23.93678, 0.2508478) lies inside the packing rectangle (x 22.13 to 25.96, y
				// -2.23 to 0.93).
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(23.93678f,0.2508478f);
			}
			if (gameObject.transform.name  == "Bottle2" && GameManager.Instance.flavour2down == true) {
				GameObject.Find ("Bottle2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink2").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("Lid2").GetComponent<tk2dSprite>().SortingOrder = 22;
				GameObject.Find ("Gas2Particle").GetComponent<Renderer>().sortingOrder = 22;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(23.93678f,0.2508478f);
			}
			if (gameObject.transform.name  == "Bottle3" && GameManager.Instance.flavour3down == true) {
				GameObject.Find ("Bottle3").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink3").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("Lid3").GetComponent<tk2dSprite>().SortingOrder = 22;
				GameObject.Find ("Gas3Particle").GetComponent<Renderer>().sortingOrder = 22;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(23.93678f,0.2508478f);
			}
			if (gameObject.transform.name  == "Bottle4" && GameManager.Instance.flavour4down == true) {
				GameObject.Find ("Bottle4").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Drink4").GetComponent<tk2dSprite>().SortingOrder = 21;
				GameObject.Find ("Lid4").GetComponent<tk2dSprite>().SortingOrder = 22;
				GameObject.Find ("Gas4Particle").GetComponent<Renderer>().sortingOrder = 22;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(23.93678f,0.2508478f);
			}
		}
		// Scene 6: pressing a box hides the Arrow by setting its alpha to 0 and stops the looping
		// iTween that OnMouseUp starts on it.
		if (Application.loadedLevel == 6) {
			if (gameObject.transform.name  == "Box3") {
				GameObject.Find ("Box3").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				iTween.Stop (GameObject.Find ("Arrow"));
				// The offset above was taken before this reset, so on the first drag frame the box
				// moves back under the cursor with the same grab offset.
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Box2") {
				GameObject.Find ("Box2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				iTween.Stop (GameObject.Find ("Arrow"));
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Box1") {
				GameObject.Find ("Box1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
				iTween.Stop (GameObject.Find ("Arrow"));
				gameObject.transform.localPosition = vPosi;
			}	
		}
		// Raised last, so subscribers see sorting orders and flags already updated by the branches
		// above.
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	/// <summary>
	/// Called every frame while the button stays down: moves the object with the cursor, then tests
	/// per scene whether it has entered its drop rectangle.
	/// </summary>
	void OnMouseDrag()
	{
		
		// Same depth as in OnMouseDown, so the world points here and the stored offset share one
		// plane.
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		
		// The world-space result is written to localPosition with z forced to 0, keeping the
		// sprite on its 2D layer; the rectangle tests below read the world position.
		gameObject.transform.localPosition = new Vector3(cursorPosition.x, cursorPosition.y, 0);
		
		// Each scene-3 block is a nested rectangle test on the world position of the object found
		// by name, followed by a step flag; blocks are checked in order within one call.
		if (Application.loadedLevel == 3) {
			if (gameObject.transform.name  == "Spoon") {
				// Example: Spoon at world (-2.0, 0.3) passes x > -3.27, y > -0.72, x < -1.2 and y
				// < 1.1, so with spoon1set true it snaps to (-2.728395, 0.4848478) and firstSpoon
				// is called.
				if (GameObject.Find ("Spoon").transform.position.x > -3.27f) {
					if (GameObject.Find ("Spoon").transform.position.y > -0.72f) {
						if (GameObject.Find ("Spoon").transform.position.x < -1.2f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.1f && GameManager.Instance.spoon1set == true) {
								// Removing Drag and BoxCollider ends dragging of this object;
								// Unity destroys them at the end of the frame, so the rest of this
								// call, including ActionMoveEvent, still runs.
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-2.728395f,0.4848478f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().firstSpoon();
								// Clearing the set flag stops this block from matching again, and
								// clearing the up/down flags stops the press and release handlers
								// for this step from acting.
								GameManager.Instance.spoon1set = false;
								GameManager.Instance.spoon1up = false;
								GameManager.Instance.spoon1down = false;
							}
						}
					}
				}
			}
			// Right-hand spoon rectangle: x 0.28 to 3.01, y -1.45 to 1.13, snapping to (0.8,
			// 0.24); gated by Sugar1set and clearing the step-2 up/down flags.
			if (gameObject.transform.name  == "Spoon") {
				if (GameObject.Find ("Spoon").transform.position.x > 0.28f) {
					if (GameObject.Find ("Spoon").transform.position.y > -1.45f) {
						if (GameObject.Find ("Spoon").transform.position.x < 3.01f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.13f && GameManager.Instance.Sugar1set == true) {
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(0.8f,0.24f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().first2Spoon();
								GameManager.Instance.Sugar1set = false;
								GameManager.Instance.spoon2up = false;
								GameManager.Instance.spoon2down = false;
							}
						}
					}
				}
			}
			// Same rectangle and snap point as the first block, but gated by spoon2set and calling
			// secondSpoon; which block fires depends only on which flag is true.
			if (gameObject.transform.name  == "Spoon") {
				if (GameObject.Find ("Spoon").transform.position.x > -3.27f) {
					if (GameObject.Find ("Spoon").transform.position.y > -0.72f) {
						if (GameObject.Find ("Spoon").transform.position.x < -1.2f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.1f && GameManager.Instance.spoon2set == true) {
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-2.728395f,0.4848478f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().secondSpoon();
								GameManager.Instance.spoon2set = false;
								GameManager.Instance.spoon3up = false;
								GameManager.Instance.spoon3down = false;
							}
						}
					}
				}
			}
			// Right-hand rectangle again, gated by Sugar2set; it clears the step-4 flags and calls
			// second2Spoon.
			if (gameObject.transform.name  == "Spoon") {
				if (GameObject.Find ("Spoon").transform.position.x > 0.28f) {
					if (GameObject.Find ("Spoon").transform.position.y > -1.45f) {
						if (GameObject.Find ("Spoon").transform.position.x < 3.01f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.13f && GameManager.Instance.Sugar2set == true) {
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(0.8f,0.24f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().second2Spoon();
								GameManager.Instance.Sugar2set = false;
								GameManager.Instance.spoon4up = false;
								GameManager.Instance.spoon4down = false;
							}
						}
					}
				}
			}
			// Left rectangle for the third round, gated by spoon3set; it clears the step-5 flags
			// and calls thirdSpoon.
			if (gameObject.transform.name  == "Spoon") {
				if (GameObject.Find ("Spoon").transform.position.x > -3.27f) {
					if (GameObject.Find ("Spoon").transform.position.y > -0.72f) {
						if (GameObject.Find ("Spoon").transform.position.x < -1.2f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.1f && GameManager.Instance.spoon3set == true) {
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-2.728395f,0.4848478f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().thirdSpoon();
								GameManager.Instance.spoon3set = false;
								GameManager.Instance.spoon5up = false;
								GameManager.Instance.spoon5down = false;
							}
						}
					}
				}
			}
			// Right rectangle for the third round, gated by Sugar3set; it clears the step-6 flags
			// and calls third2Spoon.
			if (gameObject.transform.name  == "Spoon") {
				if (GameObject.Find ("Spoon").transform.position.x > 0.28f) {
					if (GameObject.Find ("Spoon").transform.position.y > -1.45f) {
						if (GameObject.Find ("Spoon").transform.position.x < 3.01f) {
							if (GameObject.Find ("Spoon").transform.position.y < 1.13f && GameManager.Instance.Sugar3set == true) {
								DestroyObject(GameObject.Find ("Spoon").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Spoon").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(0.8f,0.24f,00f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().third2Spoon();
								GameManager.Instance.Sugar3set = false;
								GameManager.Instance.spoon6up = false;
								GameManager.Instance.spoon6down = false;
							}
						}
					}
				}
			}
			// First tray rectangle (x 15.82 to 18.57, y -0.34 to 1.01), gated by tray1; a match
			// snaps Try3 to (17.28, 0.23), hides the arrow and calls tray1st.
			if (gameObject.transform.name  == "Try3") {
				if (GameObject.Find ("Try3").transform.position.x > 15.82f) {
					if (GameObject.Find ("Try3").transform.position.y > -0.34f) {
						if (GameObject.Find ("Try3").transform.position.x < 18.57f) {
							if (GameObject.Find ("Try3").transform.position.y < 1.01f && GameManager.Instance.tray1 == true) {
								DestroyObject(GameObject.Find ("Try3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try3").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (17.28f,0.23f,0f);
								// Alpha 0 hides the arrow without disabling it, so later code can
								// show it again by color alone.
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray1st();
								GameManager.Instance.tray1up = false;
								GameManager.Instance.tray1down = false;
								GameManager.Instance.tray1 = false;
							}
						}
					}
				}
			}
			// Second tray rectangle (x 20.22 to 24.33, y -1.83 to 1.34), gated by tray1Set; a
			// match snaps to (22.41984, -0.6674318) and calls tray1move.
			if (gameObject.transform.name  == "Try3") {
				if (GameObject.Find ("Try3").transform.position.x > 20.22f) {
					if (GameObject.Find ("Try3").transform.position.y > -1.83f) {
						if (GameObject.Find ("Try3").transform.position.x < 24.33f) {
							if (GameObject.Find ("Try3").transform.position.y < 1.34f && GameManager.Instance.tray1Set == true) {
								DestroyObject(GameObject.Find ("Try3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try3").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (22.41984f,-0.6674318f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray1move();
								GameManager.Instance.tray2up = false;
								GameManager.Instance.tray2down = false;
								GameManager.Instance.tray1Set = false;
							}
						}
					}
				}
			}
			// Try2 uses the same two rectangles and snap points as Try3, gated by tray2 and then
			// tray2Set, clearing the step-3 and step-4 up/down flags.
			if (gameObject.transform.name  == "Try2") {
				if (GameObject.Find ("Try2").transform.position.x > 15.82f) {
					if (GameObject.Find ("Try2").transform.position.y > -0.34f) {
						if (GameObject.Find ("Try2").transform.position.x < 18.57f) {
							if (GameObject.Find ("Try2").transform.position.y < 1.01f && GameManager.Instance.tray2 == true) {
								DestroyObject(GameObject.Find ("Try2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try2").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (17.28f,0.23f,0f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray2nd();
								GameManager.Instance.tray3up = false;
								GameManager.Instance.tray3down = false;
								GameManager.Instance.tray2 = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Try2") {
				if (GameObject.Find ("Try2").transform.position.x > 20.22f) {
					if (GameObject.Find ("Try2").transform.position.y > -1.83f) {
						if (GameObject.Find ("Try2").transform.position.x < 24.33f) {
							if (GameObject.Find ("Try2").transform.position.y < 1.34f && GameManager.Instance.tray2Set == true) {
								DestroyObject(GameObject.Find ("Try2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try2").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (22.41984f,-0.6674318f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray2move();
								GameManager.Instance.tray4up = false;
								GameManager.Instance.tray4down = false;
								GameManager.Instance.tray2Set = false;
							}
						}
					}
				}
			}
			// Try1 repeats the pattern with tray3 and tray3Set, clearing the step-5 and step-6
			// up/down flags.
			if (gameObject.transform.name  == "Try1") {
				if (GameObject.Find ("Try1").transform.position.x > 15.82f) {
					if (GameObject.Find ("Try1").transform.position.y > -0.34f) {
						if (GameObject.Find ("Try1").transform.position.x < 18.57f) {
							if (GameObject.Find ("Try1").transform.position.y < 1.01f && GameManager.Instance.tray3 == true) {
								DestroyObject(GameObject.Find ("Try1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try1").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (17.28f,0.23f,0f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray3rd();
								GameManager.Instance.tray5up = false;
								GameManager.Instance.tray5down = false;
								GameManager.Instance.tray3 = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Try1") {
				if (GameObject.Find ("Try1").transform.position.x > 20.22f) {
					if (GameObject.Find ("Try1").transform.position.y > -1.83f) {
						if (GameObject.Find ("Try1").transform.position.x < 24.33f) {
							if (GameObject.Find ("Try1").transform.position.y < 1.34f && GameManager.Instance.tray3Set == true) {
								DestroyObject(GameObject.Find ("Try1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try1").GetComponent<BoxCollider>());
								gameObject.transform.localPosition = new Vector3 (22.41984f,-0.6674318f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().tray3move();
								GameManager.Instance.tray6up = false;
								GameManager.Instance.tray6down = false;
								GameManager.Instance.tray3Set = false;
							}
						}
					}
				}
			}
		}
		// Scene 4 tests only position: any of the three trays inside x -0.26 to 3.86, y -0.72 to
		// 1.87 snaps to (-0.3916498, 1.257911) and calls its own Mixing method.
		if (Application.loadedLevel == 4) {
			if (gameObject.transform.name  == "Try1") {
				// Example: Try1 at world (1.0, 0.5) is inside all four bounds, so it snaps and
				// try1stE runs; at (4.0, 0.5) the x < 3.86 test fails and it keeps following the
				// cursor.
				if (GameObject.Find ("Try1").transform.position.x > -0.26f) {
					if (GameObject.Find ("Try1").transform.position.y > -0.72f) {
						if (GameObject.Find ("Try1").transform.position.x < 3.86f) {
							if (GameObject.Find ("Try1").transform.position.y < 1.87f) {
								DestroyObject(GameObject.Find ("Try1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try1").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-0.3916498f,1.257911f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("Mixing").GetComponent<Mixing>().try1stE();
							}
						}
					}
				}
			}	
			if (gameObject.transform.name  == "Try2") {
				if (GameObject.Find ("Try2").transform.position.x > -0.26f) {
					if (GameObject.Find ("Try2").transform.position.y > -0.72f) {
						if (GameObject.Find ("Try2").transform.position.x < 3.86f) {
							if (GameObject.Find ("Try2").transform.position.y < 1.87f) {
								DestroyObject(GameObject.Find ("Try2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try2").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-0.3916498f,1.257911f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("Mixing").GetComponent<Mixing>().try2ndE();
							}
						}
					}
				}
			}	
			if (gameObject.transform.name  == "Try3") {
				if (GameObject.Find ("Try3").transform.position.x > -0.26f) {
					if (GameObject.Find ("Try3").transform.position.y > -0.72f) {
						if (GameObject.Find ("Try3").transform.position.x < 3.86f) {
							if (GameObject.Find ("Try3").transform.position.y < 1.87f) {
								DestroyObject(GameObject.Find ("Try3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Try3").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(-0.3916498f,1.257911f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("Mixing").GetComponent<Mixing>().try3rdE();
							}
						}
					}
				}
			}	
		} 
		// Scene 5 filling stage: each bottle shares one rectangle (x 0.33 to 2.93, y -1.41 to
		// 0.46) but snaps to its own slot, and only when its bottleNSet flag is true.
		if (Application.loadedLevel == 5) {
			if (gameObject.transform.name  == "Bottle1") {
				if (GameObject.Find ("Bottle1").transform.position.x > 0.33f) {
					if (GameObject.Find ("Bottle1").transform.position.y > -1.41f) {
						if (GameObject.Find ("Bottle1").transform.position.x < 2.93f) {
							if (GameObject.Find ("Bottle1").transform.position.y < 0.46f && GameManager.Instance.bottle1Set == true) {
								DestroyObject(GameObject.Find ("Bottle1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle1").GetComponent<BoxCollider>());
								// Bottle1 goes to x 3.64; Bottle2, Bottle3 and Bottle4 go to 2.76,
								// 1.82 and about 0.96, so the four slots run right to left.
								gameObject.transform.localPosition =new Vector3(3.64f,-0.13f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().firstBottle();
								GameManager.Instance.bottle1up = false;
								GameManager.Instance.bottle1Set = false;
								GameManager.Instance.bottle1down = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle2") {
				if (GameObject.Find ("Bottle2").transform.position.x > 0.33f) {
					if (GameObject.Find ("Bottle2").transform.position.y > -1.41f) {
						if (GameObject.Find ("Bottle2").transform.position.x < 2.93f) {
							if (GameObject.Find ("Bottle2").transform.position.y < 0.46f && GameManager.Instance.bottle2Set == true) {
								DestroyObject(GameObject.Find ("Bottle2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle2").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(2.76f,-0.13f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().secondBottle();
								GameManager.Instance.bottle2up = false;
								GameManager.Instance.bottle2Set = false;
								GameManager.Instance.bottle2down = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle3") {
				if (GameObject.Find ("Bottle3").transform.position.x > 0.33f) {
					if (GameObject.Find ("Bottle3").transform.position.y > -1.41f) {
						if (GameObject.Find ("Bottle3").transform.position.x < 2.93f) {
							if (GameObject.Find ("Bottle3").transform.position.y < 0.46f && GameManager.Instance.bottle3Set == true) {
								DestroyObject(GameObject.Find ("Bottle3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle3").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(1.82f,-0.13f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().thirdBottle();
								GameManager.Instance.bottle3up = false;
								GameManager.Instance.bottle3Set = false;
								GameManager.Instance.bottle3down = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle4") {
				if (GameObject.Find ("Bottle4").transform.position.x > 0.33f) {
					if (GameObject.Find ("Bottle4").transform.position.y > -1.41f) {
						if (GameObject.Find ("Bottle4").transform.position.x < 2.93f) {
							if (GameObject.Find ("Bottle4").transform.position.y < 0.46f && GameManager.Instance.bottle4Set == true) {
								DestroyObject(GameObject.Find ("Bottle4").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle4").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(0.9594564f,-0.1186876f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().fourthBottle();
								GameManager.Instance.bottle4up = false;
								GameManager.Instance.bottle4Set = false;
								GameManager.Instance.bottle4down = false;
							}
						}
					}
				}
			}

			// Packing stage: the rectangle is x 22.13 to 25.96, y -2.23 to 0.93, gated by
			// flavourNSet; bottles snap to x 22.86, 23.69, 24.5 and 25.35 at the same height.
			if (gameObject.transform.name  == "Bottle1") {
				if (GameObject.Find ("Bottle1").transform.position.x > 22.13f) {
					if (GameObject.Find ("Bottle1").transform.position.y > -2.23f) {
						if (GameObject.Find ("Bottle1").transform.position.x < 25.96f) {
							if (GameObject.Find ("Bottle1").transform.position.y < 0.93f && GameManager.Instance.flavour1Set == true) {
								DestroyObject(GameObject.Find ("Bottle1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle1").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(22.86019f,-1.098677f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().firstBoxBottle();
								GameManager.Instance.flavour1down = false;
								GameManager.Instance.flavour1Set = false;
								GameManager.Instance.flavour1up = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle2") {
				if (GameObject.Find ("Bottle2").transform.position.x > 22.13f) {
					if (GameObject.Find ("Bottle2").transform.position.y > -2.23f) {
						if (GameObject.Find ("Bottle2").transform.position.x < 25.96f) {
							if (GameObject.Find ("Bottle2").transform.position.y < 0.93f && GameManager.Instance.flavour2Set == true) {
								DestroyObject(GameObject.Find ("Bottle2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle2").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(23.69f,-1.098677f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().secondBoxBottle();
								GameManager.Instance.flavour2down = false;
								GameManager.Instance.flavour2Set = false;
								GameManager.Instance.flavour2up = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle3") {
				if (GameObject.Find ("Bottle3").transform.position.x > 22.13f) {
					if (GameObject.Find ("Bottle3").transform.position.y > -2.23f) {
						if (GameObject.Find ("Bottle3").transform.position.x < 25.96f) {
							if (GameObject.Find ("Bottle3").transform.position.y < 0.93f && GameManager.Instance.flavour3Set == true) {
								DestroyObject(GameObject.Find ("Bottle3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle3").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(24.5f,-1.098677f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().thirdBoxBottle();
								GameManager.Instance.flavour3down = false;
								GameManager.Instance.flavour3Set = false;
								GameManager.Instance.flavour3up = false;
							}
						}
					}
				}
			}
			if (gameObject.transform.name  == "Bottle4") {
				if (GameObject.Find ("Bottle4").transform.position.x > 22.13f) {
					if (GameObject.Find ("Bottle4").transform.position.y > -2.23f) {
						if (GameObject.Find ("Bottle4").transform.position.x < 25.96f) {
							if (GameObject.Find ("Bottle4").transform.position.y < 0.93f && GameManager.Instance.flavour4Set == true) {
								DestroyObject(GameObject.Find ("Bottle4").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Bottle4").GetComponent<BoxCollider>());
								gameObject.transform.localPosition =new Vector3(25.35f,-1.098677f,00f);
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().fourBoxBottle();
								GameManager.Instance.flavour4down = false;
								GameManager.Instance.flavour4Set = false;
								GameManager.Instance.flavour4up = false;
							}
						}
					}
				}
			}
		}
		// Scene 6 sets no snap position: entering x -1.36 to 0.71, y -1.66 to 0.29 only removes
		// dragging, hides the arrow and hands the box to the Final component.
		if (Application.loadedLevel == 6) {
			if (gameObject.transform.name  == "Box3") {
				if (GameObject.Find ("Box3").transform.position.x > -1.36f) {
					if (GameObject.Find ("Box3").transform.position.y > -1.66f) {
						if (GameObject.Find ("Box3").transform.position.x < 0.71f) {
							if (GameObject.Find ("Box3").transform.position.y < 0.29f) {
								DestroyObject(GameObject.Find ("Box3").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Box3").GetComponent<BoxCollider>());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("FinalScene").GetComponent<Final>().firstBox();
							}
						}
					}
				}
			}	
			if (gameObject.transform.name  == "Box2") {
				if (GameObject.Find ("Box2").transform.position.x > -1.36f) {
					if (GameObject.Find ("Box2").transform.position.y > -1.66f) {
						if (GameObject.Find ("Box2").transform.position.x < 0.71f) {
							if (GameObject.Find ("Box2").transform.position.y < 0.29f) {
								DestroyObject(GameObject.Find ("Box2").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Box2").GetComponent<BoxCollider>());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("FinalScene").GetComponent<Final>().secondBox();
							}
						}
					}
				}
			}	
			if (gameObject.transform.name  == "Box1") {
				if (GameObject.Find ("Box1").transform.position.x > -1.36f) {
					if (GameObject.Find ("Box1").transform.position.y > -1.66f) {
						if (GameObject.Find ("Box1").transform.position.x < 0.71f) {
							if (GameObject.Find ("Box1").transform.position.y < 0.29f) {
								DestroyObject(GameObject.Find ("Box1").GetComponent<Drag>());
								DestroyObject(GameObject.Find ("Box1").GetComponent<BoxCollider>());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
								GameObject.Find ("FinalScene").GetComponent<Final>().thirdBox();
							}
						}
					}
				}
			}	
		}
		// Raised on every drag frame whether or not a snap happened.
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	/// <summary>
	/// Release handler: in each scene it returns a sprite that did not snap to vPosi and resets its
	/// layer or arrow hint, then raises ActionUpEvent.
	/// </summary>
	void OnMouseUp()
	{
		
		// Makes the system cursor visible on every release, in any scene and for any object.
		Cursor.visible = true;
		if (Application.loadedLevel == 3) {
			// Odd spoon steps drop the spoon to order 5 and move the arrow hint back; even steps
			// (2, 4, 6) only set order 20, with no downArrow call; every matching branch returns
			// the spoon to vPosi.
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon1up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 5;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(-2.723f,-0.795f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon2up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 20;
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon3up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 5;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(1.352383f,1.927986f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon4up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 20;
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon5up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 5;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(1.352383f,1.927986f);
				gameObject.transform.localPosition = vPosi;
			}			
			if (gameObject.transform.name  == "Spoon" && GameManager.Instance.spoon6up == true) {
				GameObject.Find ("Spoon").GetComponent<tk2dSprite>().SortingOrder = 20;
				gameObject.transform.localPosition = vPosi;
			}	
			// Odd tray steps lower the tray to order 9 and point the arrow at (20.06, 2.41); even
			// steps keep order 20 and point it at (17.42969, 1.204886), in both cases returning
			// the tray to vPosi.
			if (gameObject.transform.name  == "Try3" && GameManager.Instance.tray1up == true) {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 9;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(20.06f,2.41f);
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Try3" && GameManager.Instance.tray2up == true) {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.42969f,1.204886f);
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Try2" && GameManager.Instance.tray3up == true) {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 9;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(20.06f,2.41f);
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Try2" && GameManager.Instance.tray4up == true) {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.42969f,1.204886f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Try1" && GameManager.Instance.tray5up == true) {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 9;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(20.06f,2.41f);
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Try1" && GameManager.Instance.tray6up == true) {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 20;
				GameObject.Find ("SugarMelting").GetComponent<SugarMelting>().downArrow(17.42969f,1.204886f);
				gameObject.transform.localPosition = vPosi;
			}
		}
		// Scene 4 has no flags here: any release of Try1, Try2 or Try3 lowers it to order 6, moves
		// the arrow hint and returns it to vPosi.
		if (Application.loadedLevel == 4) {
			if (gameObject.transform.name  == "Try1") {
				GameObject.Find ("Try1").GetComponent<tk2dSprite>().SortingOrder = 6; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(-2.737317f,0.6002219f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Try2") {
				GameObject.Find ("Try2").GetComponent<tk2dSprite>().SortingOrder = 6; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(-2.737317f,0.6002219f);
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Try3") {
				GameObject.Find ("Try3").GetComponent<tk2dSprite>().SortingOrder = 6; 
				GameObject.Find ("Mixing").GetComponent<Mixing>().downArrow(-2.737317f,0.6002219f);
				gameObject.transform.localPosition = vPosi;
			}	
		}
		// Filling stage release: shrinks the bottle back to 0.2949488, lowers it to order 3 and
		// sends it home; each bottle passes its own x to downArrow, from -2.524439 for Bottle1 up
		// to -1.66 for Bottle4.
		if (Application.loadedLevel == 5) {
			if (gameObject.transform.name  == "Bottle1" && GameManager.Instance.bottle1up == true) {
				GameObject.Find ("Bottle1").transform.localScale = new Vector3 (0.2949488f, 0.2949488f, 1f);
				GameObject.Find ("Bottle1").GetComponent<tk2dSprite>().SortingOrder = 3;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(-2.524439f,1.142244f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle2" && GameManager.Instance.bottle2up == true) {
				GameObject.Find ("Bottle2").transform.localScale = new Vector3 (0.2949488f, 0.2949488f, 1f);
				GameObject.Find ("Bottle2").GetComponent<tk2dSprite>().SortingOrder = 3;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(-2.257f,1.142244f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle3" && GameManager.Instance.bottle3up == true) {
				GameObject.Find ("Bottle3").transform.localScale = new Vector3 (0.2949488f, 0.2949488f, 1f);
				GameObject.Find ("Bottle3").GetComponent<tk2dSprite>().SortingOrder = 3;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(-1.98f,1.142244f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle4" && GameManager.Instance.bottle4up == true) {
				GameObject.Find ("Bottle4").transform.localScale = new Vector3 (0.2949488f, 0.2949488f, 1f);
				GameObject.Find ("Bottle4").GetComponent<tk2dSprite>().SortingOrder = 3;
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(-1.66f,1.142244f);
				gameObject.transform.localPosition = vPosi;
			}

			// Packing stage release only moves the arrow hint and returns the bottle; the sorting
			// orders raised on press are left as they are.
			if (gameObject.transform.name  == "Bottle1" && GameManager.Instance.flavour1up == true) {
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(19.05f,1.66f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle2" && GameManager.Instance.flavour2up == true) {
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(19.05f,1.66f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle3" && GameManager.Instance.flavour3up == true) {
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(19.05f,1.66f);
				gameObject.transform.localPosition = vPosi;
			}
			if (gameObject.transform.name  == "Bottle4" && GameManager.Instance.flavour4up == true) {
				GameObject.Find ("BottlePacking").GetComponent<BottleMaking>().downArrow(19.05f,1.66f);
				gameObject.transform.localPosition = vPosi;
			}
		}
		// Scene 6: releasing a box outside the target shows the arrow again, places it at a start
		// point for that box and loops a linear iTween move toward (-0.9549141, -0.9496008), which
		// lies inside the box drop rectangle.
		if (Application.loadedLevel == 6) {
			if (gameObject.transform.name  == "Box3") {
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				// The Vector2 converts implicitly to a Vector3 with z = 0.
				GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.694f,-1.843f);
				// Box3's loop takes 0.5 seconds per pass; Box2 and Box1 use 1 second from start
				// points slightly lower on screen.
				iTween.MoveTo(GameObject.Find ("Arrow"), iTween.Hash(  
					"x", -0.9549141f, 
					"y", -0.9496008f,  
					"time", 0.5f,  
					"easetype",  iTween.EaseType.linear,  
					"looptype",   iTween.LoopType.loop

				));
				// Returns the box to its starting position after the arrow hint is restarted.
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Box2") {
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.701f,-2.306f);
				iTween.MoveTo(GameObject.Find ("Arrow"), iTween.Hash(  
					"x", -0.9549141f, 
					"y", -0.9496008f,  
					"time", 1f,  
					"easetype",  iTween.EaseType.linear,  
					"looptype",   iTween.LoopType.loop
				));
				gameObject.transform.localPosition = vPosi;
			}	
			if (gameObject.transform.name  == "Box1") {
				GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				GameObject.Find ("Arrow").transform.localPosition = new Vector2(-3.757f,-2.652f);
				iTween.MoveTo(GameObject.Find ("Arrow"), iTween.Hash(  
					"x", -0.9549141f, 
					"y", -0.9496008f,  
					"time", 1f,  
					"easetype",  iTween.EaseType.linear,  
					"looptype",   iTween.LoopType.loop
				));
				gameObject.transform.localPosition = vPosi;
			}	
		}
		
		
		// Raised last, after the object has been returned and the cursor made visible.
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
