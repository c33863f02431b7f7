/*
 * Runs a scripted scene as a chain of steps. Most steps start an iTween tween whose "oncomplete"
 * names the next step, which iTween sends by name to this object, or they schedule the next step
 * with Invoke, so renaming a step silently breaks the chain. The public steps other than step41
 * and loadscene are never called from this class; they are the points where the chain waits for an
 * outside call, usually after a drag3 component has been attached to an object.
 * GameManager.Instance.lv picks the branches: 3 starts with a stage driven from Update and then
 * joins the shared ingredient sequence, 1 and 2 add a stage of four or six objects after the
 * ingredients, and any other value goes from step28 straight to loadscene. Flags on
 * GameManager.Instance carry state between steps, and the scene ends in loadscene, which turns on
 * the "next" button that loads scene4.
 */
using UnityEngine;

public class scene3 : MonoBehaviour {
	/// <summary>
	/// Read by the level 3 basket check in Update; it is set in Start and only ever read afterwards,
	/// so it is clearing p53 that starts the exit tweens at most once.
	/// </summary>
	private bool pg;
	/// <summary>
	/// When lv is 3 the scene first plays its step42 to step43 stage and reaches the same setup
	/// through step45. Any other lv runs that setup at once, so both paths meet at the "cap"
	/// button.
	/// </summary>
	void Start () {
		pg = true;
		Debug.Log(GameManager.Instance.lv);
		if(GameManager.Instance.lv == 3) {
			step42();
		}
		else {
		
	
		GameObject.Find("cap").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("cap"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		
		// Shrinks "la" to 0.1 so that step4 can grow it back to full size 1.0 once it has been
		// made visible in step3.
		iTween.ScaleTo(GameObject.Find("la"),iTween.Hash("x",0.1f,"y",0.1f,  "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		}
	}
	
	
	/// <summary>
	/// Not called from this class. It turns the button off before anything else, so a second press
	/// cannot restart the move. "cap" then waits 0.5 s and springs to x 6 over 1 s, and its
	/// completion starts step2.
	/// </summary>
	void step1() {
		
		GameObject.Find("cap").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("cap"),iTween.Hash("x",6.0f,"y",0.0f,"time",1.0f,"delay",0.5f, "easeType", iTween.EaseType.easeOutElastic, "oncomplete", "step2" , "oncompletetarget" , this.gameObject));
	}
	
	void step2() {
		iTween.ScaleTo(GameObject.Find("milk"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		// Each ingredient gets its drag3 only after the one before it has left the screen, so only
		// one of them is offered at a time.
		GameObject.Find("milk").AddComponent<drag3>();
		GameManager.Instance.p1 = true;
	}
	
	/// <summary>
	/// First pour: "milk" tilts to 45 degrees over 0.5 s, and "la" becomes opaque at the same
	/// moment, so it is visible while step4 grows it.
	/// </summary>
	public void step3() {
		iTween.RotateTo(GameObject.Find("milk"),iTween.Hash("z",45.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step4" , "oncompletetarget" , this.gameObject));
		GameObject.Find("la").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}
	
	void step4() {
		GameObject.Find("layers").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.ScaleTo(GameObject.Find("la"),iTween.Hash("x",1.0f,"y",1.0f,"easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("layers").GetComponent<tk2dSpriteAnimator>().Play();
		// Worked timing: tilt 0.5 s, layers shown for 2 s, then step5 waits 0.5 s and rotates back
		// over 1 s, and step6 waits 0.5 s and moves out over 0.3 s. That is about 4.8 s from the
		// call to step3 until "salt" is offered.
		Invoke("step5",2);
	}
	
	void step5() {
		GameObject.Find("layers").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("layers").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(GameObject.Find("milk"),iTween.Hash("z",0.0f,"delay",0.5f,"time",1.0f, "easeType", iTween.EaseType.linear, "oncomplete", "step6" , "oncompletetarget" , this.gameObject));
	}
	
	void step6() {
		// "milk" and "layers" leave together with the same delay and time, but only the milk
		// tween's completion moves on to step7.
		iTween.MoveTo(GameObject.Find("milk"),iTween.Hash("x",6.0f,"y",0.0f,"time",0.3f,"delay",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step7" , "oncompletetarget" , this.gameObject));
		iTween.MoveTo(GameObject.Find("layers"),iTween.Hash("x",6.0f,"y",0.0f,"time",0.3f,"delay",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void step7() {
	
		iTween.ScaleTo(GameObject.Find("salt"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("salt").AddComponent<drag3>();
		GameManager.Instance.p2 = true;
	}
	
	public void step8() {
		// "salt", "baks" and "sugar" follow the same pattern: tilt 45 degrees, play a particle
		// system and shake for 2 s, pause, rotate back, and leave to x 6. "salt" uses "bpart1",
		// "baks" uses "bpart3" and "sugar" uses "bpart2".
		iTween.RotateTo(GameObject.Find("salt"),iTween.Hash("z",45.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step9" , "oncompletetarget" , this.gameObject));
	}
	
	void step9() {
		GameObject.Find("bpart1").GetComponent<ParticleSystem>().Play();
		// The shake loops with no end of its own; it goes on until step10 pauses the object's
		// tweens 2 s later.
		iTween.ShakePosition(GameObject.Find("salt"),iTween.Hash("x",0.02f,"y",0.01f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
		Invoke("step10",2);
	}
	
	void step10() {
		// iTween.Pause stops the looping shake on "salt" before the return rotation is added. The
		// new RotateTo is started after the pause and so still runs.
		iTween.Pause(GameObject.Find("salt"));
		GameObject.Find("bpart1").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("salt"),iTween.Hash("z",0.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step11" , "oncompletetarget" , this.gameObject));
	}
	
	void step11() {
		// Completion goes to step110 ("baks"), not to step12, so the order is milk, salt, baks,
		// sugar, butter, egg, mac.
		iTween.MoveTo(GameObject.Find("salt"),iTween.Hash("x",6.0f,"y",0.0f,"time",0.3f,"delay",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step110" , "oncompletetarget" , this.gameObject));
	}

	void step110() {
		
		iTween.ScaleTo(GameObject.Find("baks"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("baks").AddComponent<drag3>();
		GameManager.Instance.p30 = true;
	}
	
	public void step112() {
		iTween.RotateTo(GameObject.Find("baks"),iTween.Hash("z",45.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step113" , "oncompletetarget" , this.gameObject));
	}
	
	void step113() {
		GameObject.Find("bpart3").GetComponent<ParticleSystem>().Play();
		iTween.ShakePosition(GameObject.Find("baks"),iTween.Hash("x",0.02f,"y",0.01f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
		Invoke("step114",2);
	}
	
	void step114() {
		iTween.Pause(GameObject.Find("baks"));
		GameObject.Find("bpart3").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("baks"),iTween.Hash("z",0.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step115" , "oncompletetarget" , this.gameObject));
	}
	
	void step115() {
		iTween.MoveTo(GameObject.Find("baks"),iTween.Hash("x",6.0f,"y",0.0f,"time",0.3f,"delay",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step12" , "oncompletetarget" , this.gameObject));

	}

	
	void step12() {
		iTween.ScaleTo(GameObject.Find("sugar"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("sugar").AddComponent<drag3>();
		GameManager.Instance.p3 = true;
	}
	
	public void step13() {
		iTween.RotateTo(GameObject.Find("sugar"),iTween.Hash("z",45.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step14" , "oncompletetarget" , this.gameObject));
	}
	
	void step14() {
		GameObject.Find("bpart2").GetComponent<ParticleSystem>().Play();
		iTween.ShakePosition(GameObject.Find("sugar"),iTween.Hash("x",0.02f,"y",0.01f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
		Invoke("step15",2);
	}
	
	void step15() {
		iTween.Pause(GameObject.Find("sugar"));
		GameObject.Find("bpart2").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(GameObject.Find("sugar"),iTween.Hash("z",0.0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step16" , "oncompletetarget" , this.gameObject));
	}
	
	void step16() {
		iTween.MoveTo(GameObject.Find("sugar"),iTween.Hash("x",6.0f,"y",0.0f,"time",0.3f,"delay",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step17" , "oncompletetarget" , this.gameObject));
	}

	void step17() {
		
		iTween.ScaleTo(GameObject.Find("butter"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("butter").AddComponent<drag3>();
		GameManager.Instance.p4 = true;
	}
	
	public void step18() {
		// "butter" is not tilted. It moves to a fixed point over 0.5 s while "bowl2" leaves to the
		// right, and only the butter tween continues the chain.
		iTween.MoveTo(GameObject.Find("butter"),iTween.Hash("x",-3.0318f,"y",-1.3528f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step19" , "oncompletetarget" , this.gameObject));
		iTween.MoveTo(GameObject.Find("bowl2"),iTween.Hash("x",6.0318f,"y",-1.8216f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void step19() {
		
		iTween.ScaleTo(GameObject.Find("egg"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("egg").AddComponent<drag3>();
		GameManager.Instance.p5 = true;
	}
	
	public void step20() {
		// "egg" moves to a fixed point while "eggb" leaves. Its completion shows "eggc" in step21
		// and then moves the egg further left, from x -1.745 to x -2.863.
		iTween.MoveTo(GameObject.Find("egg"),iTween.Hash("x",-1.745f,"y",-0.6679f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step21" , "oncompletetarget" , this.gameObject));
		iTween.MoveTo(GameObject.Find("eggb"),iTween.Hash("x",6.0318f,"y",-1.8216f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void step21() {
		GameObject.Find("eggc").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.MoveTo(GameObject.Find("egg"),iTween.Hash("x",-2.863f,"y",-0.6025f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step22" , "oncompletetarget" , this.gameObject));
	}

	
	void step22() {
		
		GameObject.Find("egg").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("eg").GetComponent<AudioSource>().Play();
		GameObject.Find("eggc").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// The 0.5 s wait lets the egg animation and the "eg" sound start before step23 hides the
		// egg and shows "zar".
		Invoke("step23",0.5f);
	}
	
	void step23() {
		GameObject.Find("egg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("zar").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		// "mac" slides into place, and only after it arrives does step24 attach drag3 to it, so it
		// cannot be taken while still moving.
		iTween.MoveTo(GameObject.Find("mac"),iTween.Hash("x",-0.2692f,"y",1.30345f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step24" , "oncompletetarget" , this.gameObject));
	}
	
	void step24() {
		
		iTween.ScaleTo(GameObject.Find("mac"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		GameObject.Find("mac").AddComponent<drag3>();
		GameManager.Instance.p6 = true;
	}
	
	
	/// <summary>
	/// Hides "zar", "la", "egg" and "butter" and shows "elayer", then plays the "stir" and "elayer"
	/// animations for 3 s before step26 stops them.
	/// </summary>
	public void step25() {
		GameObject.Find("zar").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("la").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("elayer").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("egg").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("butter").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		GameObject.Find("stir").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("elayer").GetComponent<tk2dSpriteAnimator>().Play();
		Invoke("step26",3);
	}
	
	void step26() {
		GameObject.Find("elayer").GetComponent<tk2dSpriteAnimator>().Stop();
		// Stops the AudioSource on "mas", which this class never starts; if nothing is playing,
		// Stop has no effect.
		GameObject.Find("mas").GetComponent<AudioSource>().Stop();
		GameObject.Find("stir").GetComponent<tk2dSpriteAnimator>().Stop();
		// "mac" makes two 0.5 s moves, first to x -2.3373 and then off to x -6.19, and only then
		// does step28 choose the ending.
		iTween.MoveTo(GameObject.Find("mac"),iTween.Hash("x",-2.3373f,"y",1.09533f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step27" , "oncompletetarget" , this.gameObject));
	}
	
	void step27() {
		iTween.MoveTo(GameObject.Find("mac"),iTween.Hash("x",-6.19f,"y",1.09533f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step28" , "oncompletetarget" , this.gameObject));
	}
	
	
	/// <summary>
	/// Chooses the ending from lv. For lv 1 or 2, "bg1" or "bg2" slides in and steppre29 follows.
	/// For any other value, including 3, loadscene runs 0.1 s later and p50 is set.
	/// </summary>
	void step28() {
	
		if(GameManager.Instance.lv == 1) {
			iTween.MoveTo(GameObject.Find("bg1"),iTween.Hash("x",0.1319315f,"y",-0.003385723f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "steppre29" , "oncompletetarget" , this.gameObject));
		}
		if(GameManager.Instance.lv == 2) {
			iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",0.1319315f,"y",-0.003385723f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "steppre29" , "oncompletetarget" , this.gameObject));
		}
		if (GameManager.Instance.lv != 1 && GameManager.Instance.lv != 2) {
			Invoke("loadscene",0.1f);
			GameManager.Instance.p50 = true;
		}
		
		
	}
	
	/// <summary>
	/// Shows the "tx2" or "tx3" pulse for 3 s before step29 hides it. For any other lv it does
	/// nothing, but step28 only sends 1 and 2 here.
	/// </summary>
	void steppre29() {
		if(GameManager.Instance.lv == 1) {
			iTween.ScaleTo(GameObject.Find("tx2"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
			Invoke("step29",3);
		}
		if(GameManager.Instance.lv == 2) {
			iTween.ScaleTo(GameObject.Find("tx3"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
			Invoke("step29",3);
		}
		
	}
	
	/// <summary>
	/// For lv 1, hides "tx2" and attaches drag3 to four objects ("c", "a", "k", "e"), setting p7 to
	/// p10. For lv 2, hides "tx3" and does the same for six objects, setting p17 to p22.
	/// </summary>
	void step29() {
		if(GameManager.Instance.lv == 1) {
			GameObject.Find("tx2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);

			iTween.ScaleTo(GameObject.Find("c"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("c").AddComponent<drag3>();
			GameManager.Instance.p7 = true;
			
			iTween.ScaleTo(GameObject.Find("a"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("a").AddComponent<drag3>();
			GameManager.Instance.p8 = true;
			
			iTween.ScaleTo(GameObject.Find("k"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("k").AddComponent<drag3>();
			GameManager.Instance.p9 = true;
			
			iTween.ScaleTo(GameObject.Find("e"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("e").AddComponent<drag3>();
			GameManager.Instance.p10 = true;
			
		}
		
		if(GameManager.Instance.lv == 2) {
			
			GameObject.Find("tx3").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			
			iTween.ScaleTo(GameObject.Find("b1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("b1").AddComponent<drag3>();
			GameManager.Instance.p17 = true;
			
			iTween.ScaleTo(GameObject.Find("a1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("a1").AddComponent<drag3>();
			GameManager.Instance.p18 = true;
			
			iTween.ScaleTo(GameObject.Find("k1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("k1").AddComponent<drag3>();
			GameManager.Instance.p19 = true;
			
			iTween.ScaleTo(GameObject.Find("e1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("e1").AddComponent<drag3>();
			GameManager.Instance.p20 = true;
			
			iTween.ScaleTo(GameObject.Find("r1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("r1").AddComponent<drag3>();
			GameManager.Instance.p21 = true;
			
			iTween.ScaleTo(GameObject.Find("y1"),iTween.Hash("x",1.1f,"y",1.1f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));	
			GameObject.Find("y1").AddComponent<drag3>();
			GameManager.Instance.p22 = true;
			
		}
		
	}
	
	/// <summary>
	/// Each of step30 to step40 sets its flag as its rotation starts, while step37 or step41 checks
	/// the flags only when a rotation completes. For lv 1, if c, a and k are placed first, their
	/// three checks fail; once e sets p70, the check at the end of its rotation sees all four flags
	/// and the exit runs.
	/// </summary>
	public void step30() {
		
		if(GameManager.Instance.lv == 1) {
			
			iTween.RotateTo(GameObject.Find("c"),iTween.Hash("z",-26.25f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step37" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p67 = true;
			Debug.Log("7");
			
		}
		
		// For lv 2 the same call rotates "b1" instead, to its own angle, and reports to step41,
		// which waits for six flags instead of four.
		if(GameManager.Instance.lv == 2) {
			
			iTween.RotateTo(GameObject.Find("b1"),iTween.Hash("z",-36.21f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p87 = true;
			
		}
		
	}
	
	public void step32() {
		if(GameManager.Instance.lv == 1) {
			iTween.RotateTo(GameObject.Find("a"),iTween.Hash("z",-26.25f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step37" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p68 = true;
			Debug.Log("8");
		}
		if(GameManager.Instance.lv == 2) {
			iTween.RotateTo(GameObject.Find("a1"),iTween.Hash("z",32.87f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p88 = true;
		}
	}
	
	
	
	public void step34() {
		if(GameManager.Instance.lv == 1) {
			iTween.RotateTo(GameObject.Find("k"),iTween.Hash("z",-32.3f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step37" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p69 = true;
		Debug.Log("9");
		}
		if(GameManager.Instance.lv == 2) {
			// Here the flag is set before the tween starts rather than after. This has no effect,
			// because step41 reads it only when the rotation completes.
			GameManager.Instance.p89 = true;
			iTween.RotateTo(GameObject.Find("k1"),iTween.Hash("z",-46.16f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
		}
	}
	
	public void step36() {
		if(GameManager.Instance.lv == 1) {
			iTween.RotateTo(GameObject.Find("e"),iTween.Hash("z",-32.3f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step37" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p70 = true;
		Debug.Log("10");
		}
		if(GameManager.Instance.lv == 2) {
			GameManager.Instance.p90 = true;
			iTween.RotateTo(GameObject.Find("e1"),iTween.Hash("z",-31.65f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
		}
	}
	

	
	/// <summary>
	/// The four flags are cleared as soon as the exit starts. Any rotation that completes later
	/// then fails the check and cannot start a second slide or a second loadscene.
	/// </summary>
	void step37() {
		Debug.Log("chek1" + GameManager.Instance.lv);
		if(GameManager.Instance.lv == 1 && GameManager.Instance.p67 && GameManager.Instance.p68 && GameManager.Instance.p69 && GameManager.Instance.p70) {
			Debug.Log("cheklast");
		
			iTween.MoveTo(GameObject.Find("bg1"),iTween.Hash("x",-10.42f,"y",0.01985f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "loadscene" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p67 = false;
			GameManager.Instance.p68 = false;
			GameManager.Instance.p69 = false;
			GameManager.Instance.p70 = false;
		}
	}
	
	/// <summary>
	/// Has no lv 1 branch, because lv 1 uses only four objects. For any lv other than 2 the call
	/// does nothing.
	/// </summary>
	public void step38() {
		if(GameManager.Instance.lv == 2) {
			GameManager.Instance.p91 = true;
			iTween.RotateTo(GameObject.Find("r1"),iTween.Hash("z",0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
		}
	}
	
	public void step40() {
		if(GameManager.Instance.lv == 2) {
			GameManager.Instance.p92 = true;
			iTween.RotateTo(GameObject.Find("y1"),iTween.Hash("z",23.64f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step41" , "oncompletetarget" , this.gameObject));
		}
	}
	
	public void step41() {
		if(GameManager.Instance.lv == 2 && GameManager.Instance.p87 && GameManager.Instance.p88 && GameManager.Instance.p89 && GameManager.Instance.p90 && GameManager.Instance.p91 && GameManager.Instance.p92) {
			// All six flags p87 to p92 must be set. Like step37, the step clears them once "bg2"
			// starts sliding off, so loadscene is reached once.
			iTween.MoveTo(GameObject.Find("bg2"),iTween.Hash("x",-10.42f,"y",0.01985f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "loadscene" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p87 = false;
			GameManager.Instance.p88 = false;
			GameManager.Instance.p89 = false;
			GameManager.Instance.p90 = false;
			GameManager.Instance.p91 = false;
			GameManager.Instance.p92 = false;
		}
	}
	
	
	/// <summary>
	/// Reached from step28 for lv values other than 1 and 2, and as the completion of the exit
	/// slide in step37 or step41. It plays "part", shows and pulses "next", plays "greet" and turns
	/// on the "next" button.
	/// </summary>
	public void loadscene() {
		GameObject.Find("part").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.02f,"y",1.02f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("greet").GetComponent<AudioSource>().Play();
		
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		Debug.Log("finale");
	}
	
	/// <summary>
	/// Not called from this class. The button is turned off before Application.LoadLevel so a
	/// second press cannot queue another load. "scene4" must be in the build's scene list.
	/// </summary>
	void next_btn() {
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;
			
		Application.LoadLevel("scene4");
	}
	
	void Update () {
		if(GameManager.Instance.lv == 3 && GameManager.Instance.p53) {
			// While lv is 3 and p53 is set, every frame queues four more delayed calls that
			// restart the "u1" to "u4" movers. The queuing stops in the same frame that p53 is
			// cleared below.
			Invoke("cheks",0.1f);
		Invoke("chek",0.3f);
		Invoke("chek1",2.0f);
		Invoke("chek2",3.0f);
		
		// Four children on "ba" means all four stars were caught in the basket; drag3 is removed so it
		// can no longer be moved.
		if(pg && GameObject.Find("ba").transform.childCount == 4) {
			// Destroy removes the drag3 component at the end of the frame, before "ba" is moved
			// down to (-6, -3.2).
			GameObject.Destroy(GameObject.Find("ba").GetComponent<drag3>());
			iTween.MoveTo(GameObject.Find("ba"),iTween.Hash("x",-6.0f,"y",-3.2f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
			// p23 is cleared here after step43 set it, and the slide of "bg3" off to x -9.99 hands
			// over to step45, the same point step44 reaches.
			GameManager.Instance.p23 = false;
			iTween.MoveTo(GameObject.Find("bg3"),iTween.Hash("x",-9.99f,"y",0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step45" , "oncompletetarget" , this.gameObject));
			GameManager.Instance.p53 = false;
		
			}
		}
	}
	
	/// <summary>
	/// cheks, chek, chek1 and chek2 each move one object toward a point near y -4.2 in a loop that
	/// restarts from its start point. They take 5 s, 3 s, 8 s and 2 s per pass, so they cycle at
	/// different rates.
	/// </summary>
	void cheks() {
		iTween.MoveTo(GameObject.Find("u1"),iTween.Hash("x",-0.2033f,"y",-4.47f,"time",5.0f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void chek() {
		iTween.MoveTo(GameObject.Find("u2"),iTween.Hash("x",-1.8902f,"y",-4.21f,"time", 3.0f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void chek1() {
		iTween.MoveTo(GameObject.Find("u3"),iTween.Hash("x",2.0074f,"y",-4.21f,"time",8.0f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	void chek2() {
		iTween.MoveTo(GameObject.Find("u4"),iTween.Hash("x",3.9117f,"y",-4.11f,"time",2.0f,"loopType", iTween.LoopType.loop,"oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
	
	/// <summary>
	/// Start of the lv 3 stage: "bg3" slides to the origin over 0.5 s, and its completion shows the
	/// "tx1" prompt.
	/// </summary>
	void step42() {
		iTween.MoveTo(GameObject.Find("bg3"),iTween.Hash("x",0.0f,"y",0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "steppre43" , "oncompletetarget" , this.gameObject));
	}
	
	void steppre43() {
		
		iTween.ScaleTo(GameObject.Find("tx1"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		// The prompt pulses for 3 s before step43 hides it and starts the stage.
		Invoke("step43",3);
	}
	
	/// <summary>
	/// Setting p53 is what lets Update start the movers and the child-count check, so nothing in
	/// that stage runs until the prompt is gone. "ba" also gets its drag3 only at this point.
	/// </summary>
	void step43() {
		
		GameManager.Instance.p53 = true;
		GameObject.Find("tx1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	
		GameObject.Find("ba").AddComponent<drag3>();
		GameManager.Instance.p23 = true;
	}
	
	public void step44() {
		
		// Slides "bg3" away with the same move Update uses once four stars are caught, and leads
		// into the same step45.
		iTween.MoveTo(GameObject.Find("bg3"),iTween.Hash("x",-9.99f,"y",0f,"time",0.5f, "easeType", iTween.EaseType.linear, "oncomplete", "step45" , "oncompletetarget" , this.gameObject));
	}
	
	/// <summary>
	/// Repeats the setup from the non-lv-3 branch of Start: turns on the "cap" button, pulses "cap"
	/// and shrinks "la". From here the lv 3 path continues through step1 like every other lv.
	/// </summary>
	void step45() {
		
		GameObject.Find("cap").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("cap"),iTween.Hash("x",1.2f,"y",1.2f, "loopType", iTween.LoopType.loop, "oncomplete", "" , "oncompletetarget" , this.gameObject));
		
		iTween.ScaleTo(GameObject.Find("la"),iTween.Hash("x",0.1f,"y",0.1f,  "easeType", iTween.EaseType.linear, "oncomplete", "" , "oncompletetarget" , this.gameObject));
	}
}
