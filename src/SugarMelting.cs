using UnityEngine;
using System.Collections;

/// <summary>
/// Sugar melting: the spoon goes six times between the jar (left) and the pot (right), then the
/// trays take their turns Try3, Try2, Try1, each to its two targets. Each drop callback arms the
/// next step's flags in GameManager and gives that step's item a Drag again.
/// </summary>
public class SugarMelting : MonoBehaviour
{
	void Start ()
	{
		GameManager.Instance.spoon1set = true;
		GameManager.Instance.spoon1up = true;
		GameManager.Instance.spoon1down = true;
		GameObject.Find ("Spoon").AddComponent<Drag>();
		downArrow(-2.723f,-0.795f);
	}

	/// <summary>
	/// Shows the guide arrow at the given local position.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(x,y);
	}

	/// <summary>
	/// Drag removes the item's Drag and BoxCollider at the end of the drop's frame. The new Drag is
	/// added after that, or it would find the dying collider and never get the mouse.
	/// </summary>
	IEnumerator dragAgain(string item)
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find (item).AddComponent<Drag>();
	}

	public void firstSpoon()
	{
		GameManager.Instance.Sugar1set = true;
		GameManager.Instance.spoon2up = true;
		GameManager.Instance.spoon2down = true;
		StartCoroutine (dragAgain("Spoon"));
	}

	public void first2Spoon()
	{
		GameManager.Instance.spoon2set = true;
		GameManager.Instance.spoon3up = true;
		GameManager.Instance.spoon3down = true;
		StartCoroutine (dragAgain("Spoon"));
	}

	public void secondSpoon()
	{
		GameManager.Instance.Sugar2set = true;
		GameManager.Instance.spoon4up = true;
		GameManager.Instance.spoon4down = true;
		StartCoroutine (dragAgain("Spoon"));
	}

	public void second2Spoon()
	{
		GameManager.Instance.spoon3set = true;
		GameManager.Instance.spoon5up = true;
		GameManager.Instance.spoon5down = true;
		StartCoroutine (dragAgain("Spoon"));
	}

	public void thirdSpoon()
	{
		GameManager.Instance.Sugar3set = true;
		GameManager.Instance.spoon6up = true;
		GameManager.Instance.spoon6down = true;
		StartCoroutine (dragAgain("Spoon"));
	}

	// Each tray step points the arrow at where that tray is picked up.
	public void third2Spoon()
	{
		GameManager.Instance.tray1 = true;
		GameManager.Instance.tray1up = true;
		GameManager.Instance.tray1down = true;
		StartCoroutine (dragAgain("Try3"));
		downArrow(20.06f,2.41f);
	}

	public void tray1st()
	{
		GameManager.Instance.tray1Set = true;
		GameManager.Instance.tray2up = true;
		GameManager.Instance.tray2down = true;
		StartCoroutine (dragAgain("Try3"));
		downArrow(17.42969f,1.204886f);
	}

	public void tray1move()
	{
		GameManager.Instance.tray2 = true;
		GameManager.Instance.tray3up = true;
		GameManager.Instance.tray3down = true;
		StartCoroutine (dragAgain("Try2"));
		downArrow(20.06f,2.41f);
	}

	public void tray2nd()
	{
		GameManager.Instance.tray2Set = true;
		GameManager.Instance.tray4up = true;
		GameManager.Instance.tray4down = true;
		StartCoroutine (dragAgain("Try2"));
		downArrow(17.42969f,1.204886f);
	}

	public void tray2move()
	{
		GameManager.Instance.tray3 = true;
		GameManager.Instance.tray5up = true;
		GameManager.Instance.tray5down = true;
		StartCoroutine (dragAgain("Try1"));
		downArrow(20.06f,2.41f);
	}

	public void tray3rd()
	{
		GameManager.Instance.tray3Set = true;
		GameManager.Instance.tray6up = true;
		GameManager.Instance.tray6down = true;
		StartCoroutine (dragAgain("Try1"));
		downArrow(17.42969f,1.204886f);
	}

	public void tray3move()
	{
		Application.LoadLevel(4);
	}
}
