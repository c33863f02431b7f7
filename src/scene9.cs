/*
 * Shows the closing screen. On start it calls TsAdsManager.ShowChartboost, then enables the
 * replay, rate and home buttons and slides them into place with an elastic ease while they pulse.
 * Each handler plays the click sound and disables its own button before acting. Replay loads
 * scene1, home loads MainMenu, and rate calls TsAdsManager.RateUs and stays on this screen.
 */
using UnityEngine;

public class scene9 : MonoBehaviour {
	void Start () {
		step1 ();
	
	}
	/// <summary>
	/// The buttons are enabled before their 2.003 s slides begin, so they can be pressed
	/// mid-animation. The looping scale pulses run alongside the moves from the start.
	/// </summary>
	void step1 () {
		TsAdsManager.ShowChartboost();
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("rateus").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = true;
		iTween.MoveTo(GameObject.Find ("replay"),iTween.Hash("x",0.01f,"y",-1.38f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","",
		                                                     "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find ("rateus"),iTween.Hash("x",-2.53f,"y",-1.89f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","",
		                                                     "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find ("home"),iTween.Hash("x",2.46f,"y",-1.89f,"time",2.003f,"easeType",iTween.EaseType.easeInOutElastic,"oncomplete","",
		                                                     "oncompletetarget",gameObject));		
		iTween.ScaleTo(GameObject.Find ("replay"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                      "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("rateus"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                      "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("home"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                    "oncompletetarget",gameObject));
	}
	/// <summary>
	/// Rate is the only handler that leaves the scene open, so disabling rateus is what keeps it
	/// from running twice.
	/// </summary>
	void rate () {
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("rateus").GetComponent<tk2dButton>().enabled = false;
		TsAdsManager.RateUs();
	}
	void ree () {
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene1");
	}
	void ho () {
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("MainMenu");
	}
	void Update () {
	
	}
}
