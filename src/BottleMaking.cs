using UnityEngine;

/// <summary>
/// Bottle packing: each bottle in turn goes into the filler, then each in turn into the box; each
/// drop callback arms the next bottle's flags in GameManager and gives it a Drag.
/// </summary>
public class BottleMaking : MonoBehaviour
{
	void Start ()
	{
		GameManager.Instance.bottle1Set = true;
		GameManager.Instance.bottle1up = true;
		GameManager.Instance.bottle1down = true;
		GameObject.Find ("Bottle1").AddComponent<Drag>();
		downArrow(-2.524439f,1.142244f);
	}

	/// <summary>
	/// Shows the guide arrow at the given local position.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(x,y);
	}

	public void firstBottle()
	{
		GameManager.Instance.bottle2Set = true;
		GameManager.Instance.bottle2up = true;
		GameManager.Instance.bottle2down = true;
		GameObject.Find ("Bottle2").AddComponent<Drag>();
		downArrow(-2.257f,1.142244f);
	}

	public void secondBottle()
	{
		GameManager.Instance.bottle3Set = true;
		GameManager.Instance.bottle3up = true;
		GameManager.Instance.bottle3down = true;
		GameObject.Find ("Bottle3").AddComponent<Drag>();
		downArrow(-1.98f,1.142244f);
	}

	public void thirdBottle()
	{
		GameManager.Instance.bottle4Set = true;
		GameManager.Instance.bottle4up = true;
		GameManager.Instance.bottle4down = true;
		GameObject.Find ("Bottle4").AddComponent<Drag>();
		downArrow(-1.66f,1.142244f);
	}

	// From here each bottle is dragged a second time, into the box.
	public void fourthBottle()
	{
		GameManager.Instance.flavour1Set = true;
		GameManager.Instance.flavour1up = true;
		GameManager.Instance.flavour1down = true;
		GameObject.Find ("Bottle1").AddComponent<Drag>();
		downArrow(19.05f,1.66f);
	}

	public void firstBoxBottle()
	{
		GameManager.Instance.flavour2Set = true;
		GameManager.Instance.flavour2up = true;
		GameManager.Instance.flavour2down = true;
		GameObject.Find ("Bottle2").AddComponent<Drag>();
		downArrow(19.05f,1.66f);
	}

	public void secondBoxBottle()
	{
		GameManager.Instance.flavour3Set = true;
		GameManager.Instance.flavour3up = true;
		GameManager.Instance.flavour3down = true;
		GameObject.Find ("Bottle3").AddComponent<Drag>();
		downArrow(19.05f,1.66f);
	}

	public void thirdBoxBottle()
	{
		GameManager.Instance.flavour4Set = true;
		GameManager.Instance.flavour4up = true;
		GameManager.Instance.flavour4down = true;
		GameObject.Find ("Bottle4").AddComponent<Drag>();
		downArrow(19.05f,1.66f);
	}

	public void fourBoxBottle()
	{
		Application.LoadLevel(6);
	}
}
