/*
 * Sets up the flavour selection screen and records which flavour is picked. Start stores 1 as the
 * default flavour, resizes each bottle's BoxCollider, bounces the bottles into place with iTween
 * and plays the shine particle. The three handlers are identical: each stores its argument in
 * GameManager.Instance.flavour, loads scene 2 and requests an AdMob interstitial.
 */
using UnityEngine;

public class SelectionFlavour : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.flavour= 1;
		// The red bottle gets a wider, taller collider than the green and yellow ones.
		GameObject.Find("GreenBottle").GetComponent<BoxCollider>().center = new Vector3(-0.07f, -0.004999995f, -0.03f);	
		GameObject.Find("GreenBottle").GetComponent<BoxCollider>().size = new Vector3(0.82f, 3.31f,0.20f);
		//Red
		GameObject.Find("RedBottle").GetComponent<BoxCollider>().center = new Vector3(0f, -0.004999995f, -0.04f);	
		GameObject.Find("RedBottle").GetComponent<BoxCollider>().size = new Vector3(0.94f, 3.53f,0.20f);
		//Yellow
		GameObject.Find("YellowBottle").GetComponent<BoxCollider>().center = new Vector3(0.1f, -0.004999995f, -0.03f);	
		GameObject.Find("YellowBottle").GetComponent<BoxCollider>().size = new Vector3(0.82f, 3.31f,0.20f);
												
		//iTween for bounching boxes
		iTween.MoveTo(GameObject.Find("GreenBottle"), iTween.Hash("x", 0.66f,"y", -0.11f, "time", 1.0f,"delay", 1.0f, "easetype", iTween.EaseType.easeOutBounce));	
		iTween.MoveTo(GameObject.Find("RedBottle"), iTween.Hash("x", 1.5f,"y", -0.11f, "delay", 1.1f,"time", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.MoveTo(GameObject.Find("YellowBottle"), iTween.Hash("x", 2.36f,"y", -0.11f, "time", 1.2f,"delay", 1.0f, "easetype", iTween.EaseType.easeOutBounce));
		//Particale Shine star
		GameObject.Find("ShineParticle").GetComponent<Renderer>().sortingOrder =2;
	    GameObject.Find("ShineParticle").GetComponent<ParticleSystem>().Play ();
	}
		
	// 1==green, 2==red, 3= yellow
	
	 void greenFlavr(int num)
	{	
		GameManager.Instance.flavour= num;
		// Application.LoadLevel switches scenes at the end of the frame, so the ad call below
		// still runs first.
		Application.LoadLevel(2);
		TsAdsManager.ShowAdmobInterstitial();					
		
	}
	 void redFlavr(int num)
	{	
		GameManager.Instance.flavour= num;
		Application.LoadLevel(2);
		TsAdsManager.ShowAdmobInterstitial();		
		                               
	}
	 void yellowFlavr(int num)
	{	
		GameManager.Instance.flavour= num;
		Application.LoadLevel(2);
		TsAdsManager.ShowAdmobInterstitial();					
		                           
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
	
	}
}
