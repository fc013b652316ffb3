using UnityEngine;

public class MainMenu : MonoBehaviour
{
	/// <summary>
	/// Brings the menu's play button in, scaling it up as Logo does for its letters.
	/// </summary>
	public void StartMenuObjects()
	{
		iTween.ScaleTo(GameObject.Find("PlayBtn"), iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic));
	}
}
