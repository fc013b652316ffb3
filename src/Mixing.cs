using UnityEngine;

/// <summary>
/// Mixing: the three trays, in any order, go into the mixer; when all three are in, scene 5 loads.
/// </summary>
public class Mixing : MonoBehaviour
{
	int traysIn;

	void Start ()
	{
		GameObject.Find ("Try1").AddComponent<Drag>();
		GameObject.Find ("Try2").AddComponent<Drag>();
		GameObject.Find ("Try3").AddComponent<Drag>();
		downArrow(-2.737317f,0.6002219f);
	}

	/// <summary>
	/// Shows the guide arrow at the given local position.
	/// </summary>
	public void downArrow(float x, float y)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("Arrow").transform.localPosition = new Vector2(x,y);
	}

	public void try1stE()
	{
		trayIn();
	}

	public void try2ndE()
	{
		trayIn();
	}

	public void try3rdE()
	{
		trayIn();
	}

	void trayIn()
	{
		traysIn++;
		if (traysIn == 3)
			Application.LoadLevel(5);
		else
			downArrow(-2.737317f,0.6002219f);
	}
}
