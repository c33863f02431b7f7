/*
 * Runs a scripted sequence for the level (lv) and shape picked in GameManager. A figure walks in,
 * a pack rides the belt, the laz press flashes lite and drops the bag, and the pack becomes
 * draggable. From there lv 1 and 2 reveal mo and the c1/c2 buttons, while lv 3 brings in bg2 and
 * cd and then has the player enter digits into count1 to count4 before pressing plus. Steps chain
 * through Invoke delays and iTween oncomplete callbacks, both addressed by method name, so
 * renaming a step breaks the chain without a compile error. step4, step5 and step9 are public and
 * are not called within this class, so the sequence halts after setting p1, p2 or p7 until one of
 * them runs.
 */
using UnityEngine;
public class scene8 : MonoBehaviour {
	
	/// <summary>
	/// Set to the fixed text 5 when light hides the flash.
	/// </summary>
	public tk2dTextMesh count;
	/// <summary>
	/// count1 to count4 are the four digit slots that ans fills, in the order the digits are
	/// pressed.
	/// </summary>
	public tk2dTextMesh count1;
	public tk2dTextMesh count2;
	public tk2dTextMesh count3;
	public tk2dTextMesh count4;
	int sum;
	/// <summary>
	/// Which press of the 2 button comes next: 1 for the first, 2 for the second. Only cal raises
	/// it, and cal runs only from the first-press branch, so it never goes past 2.
	/// </summary>
	int i;
	/// <summary>
	/// Digits entered so far; ans uses it as the slot index, and values above 4 write nothing.
	/// </summary>
	int l;
	int a;
	void Start () {
		
		// step only starts a tween and schedules step1, so clearing l and sum after it has no
		// effect on the first step.
		i = 1;
		step ();
		l = 0;
		sum=0;
	}
	
	/// <summary>
	/// Walks the level's figure (man1, man2 or man3) to (-2.17, -0.84) over 1 s and schedules step1
	/// at 2 s, leaving a 1 s pause after arrival. For any lv other than 1 to 3 nothing moves and
	/// the sequence never starts.
	/// </summary>
	void step () {
		
		if (GameManager.Instance.lv == 1) {
			iTween.MoveTo(GameObject.Find("man1"),iTween.Hash("x",-2.17f,"y",-0.84f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","",
			                                                  "oncompletetarget",gameObject));
			Invoke("step1",2f);	
		}
		if (GameManager.Instance.lv == 2) {
			iTween.MoveTo(GameObject.Find("man2"),iTween.Hash("x",-2.17f,"y",-0.84f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","",
			                                                  "oncompletetarget",gameObject));
			Invoke("step1",2f);	                                          
		}
		if (GameManager.Instance.lv == 3) {
			iTween.MoveTo(GameObject.Find("man3"),iTween.Hash("x",-2.17f,"y",-0.84f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","",
			                                                  "oncompletetarget",gameObject));
			Invoke("step1",2f);
		}
	}
	/// <summary>
	/// For shape 1 to 4, reveals the variant sprite chosen by vs by setting its alpha to 1, slides
	/// that shape's pack to (-2.12, -1.57), starts laz pulsing and runs the belt animation. The
	/// pack tween calls step2 by name when it arrives. Shape 1 uses s1 to s3 while the others use
	/// two-digit names, e.g. shape 3 with vs 2 reveals s32. A vs outside 1 to 3 reveals nothing but
	/// the pack still moves.
	/// </summary>
	void step1 (){
		if (GameManager.Instance.shape == 2) {
			if (GameManager.Instance.vs==1)
				GameObject.Find ("s21").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==2)
				GameObject.Find ("s22").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==3)
				GameObject.Find ("s23").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			
				iTween.MoveTo(GameObject.Find ("pack2"),iTween.Hash("x",-2.12f,"y",-1.57f,"time",1f,"easeType",iTween.EaseType.linear,
				                            "oncomplete","step2","oncompletetarget",gameObject));	
				iTween.ScaleTo(GameObject.Find ("laz"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
				                            "oncompletetarget",gameObject));
				GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();		
		}
		if (GameManager.Instance.shape == 1) {
			if (GameManager.Instance.vs==1)
				GameObject.Find ("s1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==2)
				GameObject.Find ("s2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==3)
				GameObject.Find ("s3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			iTween.MoveTo(GameObject.Find ("pack1"),iTween.Hash("x",-2.12f,"y",-1.57f,"time",1f,"easeType",iTween.EaseType.linear,
			                                                    "oncomplete","step2","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("laz"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();		
		}
		if (GameManager.Instance.shape == 3) {
			if (GameManager.Instance.vs==1)
				GameObject.Find ("s31").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==2)
				GameObject.Find ("s32").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==3)
				GameObject.Find ("s33").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			iTween.MoveTo(GameObject.Find ("pack3"),iTween.Hash("x",-2.12f,"y",-1.57f,"time",1f,"easeType",iTween.EaseType.linear,
			                                                    "oncomplete","step2","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("laz"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		}
		if (GameManager.Instance.shape == 4) {
			if (GameManager.Instance.vs==1)
				GameObject.Find ("s41").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==2)
				GameObject.Find ("s42").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			if (GameManager.Instance.vs==3)
				GameObject.Find ("s43").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			iTween.MoveTo(GameObject.Find ("pack4"),iTween.Hash("x",-2.12f,"y",-1.57f,"time",1f,"easeType",iTween.EaseType.linear,
			                                                    "oncomplete","step2","oncompletetarget",gameObject));
			iTween.ScaleTo(GameObject.Find ("laz"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Play();
		}
	}  
	/// <summary>
	/// Runs as the pack tween's oncomplete, so the belt stops only once the pack has arrived, and
	/// only then is the laz button enabled; laz cannot be pressed while the pack is moving. A shape
	/// outside 1 to 4 leaves laz disabled.
	/// </summary>
	void step2 () {
		if (GameManager.Instance.shape == 2) {
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = true;
		}
		if (GameManager.Instance.shape == 1) {
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = true;
		}
		if (GameManager.Instance.shape == 3) {
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = true;
		} 
		if (GameManager.Instance.shape == 4) {
			GameObject.Find("belt").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = true;
		}
	}
	/// <summary>
	/// Pauses the laz pulse and disables laz so it acts once, shows lite, then schedules steppre3
	/// at 0.1 s and light at 1 s, so the bag is already falling while the flash is still visible.
	/// </summary>
	void btn () {
		if (GameManager.Instance.shape == 2) {
			iTween.Pause(GameObject.Find("laz"));
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("lite").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			Invoke ("light",1f);
			Invoke ("steppre3",0.1f);
		} 
		if (GameManager.Instance.shape == 1) {
			iTween.Pause(GameObject.Find("laz"));
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("lite").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			Invoke ("light",1f);
			Invoke ("steppre3",0.1f);
		}
		if (GameManager.Instance.shape == 3) {
			iTween.Pause(GameObject.Find("laz"));
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("lite").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			Invoke ("light",1f);
			Invoke ("steppre3",0.1f);
		}
		if (GameManager.Instance.shape == 4) {
			iTween.Pause(GameObject.Find("laz"));
			GameObject.Find("laz").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("lite").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			Invoke ("light",1f);
			Invoke ("steppre3",0.1f);
		}
	}
	void light (){
		GameObject.Find ("lite").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		count.text = string.Format("5");
	}

	/// <summary>
	/// Drops the bag to (1.37843, 0.33971) over 1 s with an elastic ease; step3 runs by name when
	/// it lands.
	/// </summary>
	void steppre3 () {
		iTween.MoveTo(GameObject.Find ("bag"),iTween.Hash("x",1.37843f,"y",0.33971f,"time",1f,"easeType",iTween.EaseType.easeOutElastic,
		                                            "oncomplete","step3","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Adds drag8 to the current shape's pack so it can be dragged, pulses it as a hint and sets
	/// p1. Nothing happens for a shape outside 1 to 4.
	/// </summary>
	void step3 () {
		if (GameManager.Instance.shape == 2) {
			GameObject.Find ("pack2").AddComponent<drag8>();
			iTween.ScaleTo(GameObject.Find ("pack2"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameManager.Instance.p1 = true;
		}
		if (GameManager.Instance.shape == 1) {
			GameObject.Find ("pack1").AddComponent<drag8>();
			iTween.ScaleTo(GameObject.Find ("pack1"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameManager.Instance.p1 = true;
		}
		if (GameManager.Instance.shape == 3) {
			iTween.ScaleTo(GameObject.Find ("pack3"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameObject.Find ("pack3").AddComponent<drag8>();
			GameManager.Instance.p1 = true;
		}
		if (GameManager.Instance.shape == 4) {
			iTween.ScaleTo(GameObject.Find ("pack4"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                   "oncompletetarget",gameObject));
			GameObject.Find ("pack4").AddComponent<drag8>();
			GameManager.Instance.p1 = true;
		}
	}
	/// <summary>
	/// On lv 3 moves on to the bg2/cd route after 1 s. On other levels it reveals mo and c1 to c3,
	/// makes mo draggable and pulsing, and sets p2.
	/// </summary>
	public void step4 () {
		if (GameManager.Instance.lv == 3) {
			Invoke("step6",1f);
		}
		else {
			GameObject.Find ("mo").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("c1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("c2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			GameObject.Find ("c3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
			
			
			iTween.ScaleTo(GameObject.Find ("mo"),iTween.Hash("x",1.1f,"y",1.1f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                  "oncompletetarget",gameObject));
			GameObject.Find ("mo").AddComponent<drag8>();
			GameManager.Instance.p2 = true;
		}
	}
	/// <summary>
	/// Makes c1 and c2 pulsing, active buttons; c3 was only revealed in step4 and gets no button
	/// here.
	/// </summary>
	public void step5 () {
		iTween.ScaleTo(GameObject.Find ("c1"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                  "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("c2"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                  "oncompletetarget",gameObject));
		GameObject.Find ("c1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("c2").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Pauses and disables c1 so it counts once, springs it to (-0.9119, -0.649) and records the
	/// press in p5.
	/// </summary>
	void btn_c1 () {
		iTween.Pause(GameObject.Find("c1"));
		GameObject.Find ("c1").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find ("c1"),iTween.Hash("x",-0.9119f,"y",-0.649f,"time",1f,"easeType",iTween.EaseType.easeOutElastic,
		                                                    "oncomplete","","oncompletetarget",gameObject));
		GameManager.Instance.p5 = true;
		// Each button schedules last. last goes on only when both p5 and p6 are set, and clears p5
		// as it does, so only one of the two calls moves the scene forward.
		Invoke("last",1f);
	}
	/// <summary>
	/// Same as btn_c1 for c2, moving it to the same spot and recording the press in p6.
	/// </summary>
	void btn_c2 () {
		iTween.Pause(GameObject.Find("c2"));
		GameObject.Find ("c2").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find ("c2"),iTween.Hash("x",-0.9119f,"y",-0.649f,"time",1f,"easeType",iTween.EaseType.easeOutElastic,
		                                                    "oncomplete","","oncompletetarget",gameObject));
		GameManager.Instance.p6 = true;
		Invoke("last",1f);
	}
	/// <summary>
	/// Example: c1 pressed at 0 s and c2 at 0.5 s give a last call at 1 s with only p5 set, which
	/// does nothing. The call at 1.5 s sees both flags set and schedules loadscene for 2.5 s.
	/// </summary>
	void last () {
		if (GameManager.Instance.p5 && GameManager.Instance.p6) {
			GameManager.Instance.p5 = false;
			Invoke("loadscene",1f);
		}
	}
	/// <summary>
	/// Shared finish for both routes, reached from last or from ent. Plays the greet sound and
	/// particles, resets p5 and p6, and reveals, pulses and enables next.
	/// </summary>
	void loadscene () {
		GameObject.Find ("greet").GetComponent<AudioSource>().Play ();
		GameObject.Find ("part").GetComponent<ParticleSystem>().Play ();
		GameManager.Instance.p5 = false;
		GameManager.Instance.p6 = false;
		GameObject.Find ("next").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		iTween.ScaleTo(GameObject.Find ("next"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                   "oncompletetarget",gameObject));
		GameObject.Find ("next").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// The first time lv 1 or lv 2 is finished, it sets level2_saves or level3_saves to 1 while
	/// that value is still 0, then loads scene1; lv 3 loads scene9 instead. Each branch clears p1,
	/// and only the lv 1 branch disables next first.
	/// </summary>
	void next_btn () {
		if (GameManager.Instance.lv == 1) {
			if(PlayerPrefs.GetInt("level2_saves")==0)
			{
				PlayerPrefs.SetInt("level2_saves",1);
			}
			GameObject.Find ("next").GetComponent<tk2dButton>().enabled = false; 
			Application.LoadLevel ("scene1");
			GameManager.Instance.p1 = false;
		}
		if (GameManager.Instance.lv == 2) {
			Debug.Log ("level"+GameManager.Instance.lv);
			if(PlayerPrefs.GetInt("level3_saves")==0)
			{
				Debug.Log ("level treye"+GameManager.Instance.lv);
				PlayerPrefs.SetInt("level3_saves",1);
			}
			Application.LoadLevel ("scene1");
			GameManager.Instance.p1 = false;
		}
		if (GameManager.Instance.lv == 3) {
			Application.LoadLevel ("scene9");
			GameManager.Instance.p1 = false;
		}
	}
	void Update () {
	
	}
	/// <summary>
	/// Slides bg2 to the origin in 0.5 s, then waits 3 s before step7 brings cd in.
	/// </summary>
	void step6 () {
		iTween.MoveTo (GameObject.Find ("bg2"),iTween.Hash("x",0f,"y",0f,"time",.5f,"easeType",iTween.EaseType.linear,
		                                                   "oncomplete","","oncompletetarget",gameObject));
		Invoke ("step7",3f);
	}
	void step7 () {
		iTween.MoveTo (GameObject.Find ("cd"),iTween.Hash("x",-0.4398f,"y",-1.029f,"time",.5f,"easeType",iTween.EaseType.easeOutElastic,
		                                                  "oncomplete","step8","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Runs when cd lands: makes it draggable and pulsing, and p7 marks this stage.
	/// </summary>
	void step8 () {
		GameObject.Find ("cd").AddComponent<drag8>();
		iTween.ScaleTo(GameObject.Find ("cd"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                  "oncompletetarget",gameObject));
		GameManager.Instance.p7 = true;
	}
	/// <summary>
	/// Sends cd to (4.45654, -1.5228) and starts tx1 pulsing; step10 runs by name when cd arrives.
	/// </summary>
	public void step9 () {
		iTween.MoveTo (GameObject.Find ("cd"),iTween.Hash("x",4.45654f,"y",-1.5228f,"time",.5f,"easeType",iTween.EaseType.linear,
		                                              "oncomplete","step10","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("tx1"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                   "oncompletetarget",gameObject));
	}
	/// <summary>
	/// Hides tx1 and slides menu to (0.79818, -0.1276); step11 runs when it arrives.
	/// </summary>
	void step10 () {
		GameObject.Find ("tx1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		iTween.MoveTo (GameObject.Find ("menu"),iTween.Hash("x",0.79818f,"y",-0.1276f,"time",.5f,"easeType",iTween.EaseType.linear,
		                                            "oncomplete","step11","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Enables and pulses the 2, 3 and 7 buttons at the same moment, so digits can be pressed in
	/// any order and ans records them in press order.
	/// </summary>
	void step11 () {
		iTween.ScaleTo(GameObject.Find ("2"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                 "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("2"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                 "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("3"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                 "oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("7"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
		                                                 "oncompletetarget",gameObject));
		GameObject.Find ("2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("7").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("3").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// i counts uses of the "2" button. On the first tap cal raises it, and this second use is
	/// accepted only after ans has set p23.
	/// </summary>
	void two () {
		
		// The first press only writes 2 into a slot. The button stays enabled and pulsing and
		// plays no feedback, so the same button can supply a second 2.
		if (i == 1) {
			
			GameManager.Instance.v = 2;
			GameObject.Find ("2nd").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
			cal ();
			// l is raised before ans reads it, so every digit tap lands in the slot that matches
			// how many digits have been entered so far, from 1 to 4.
			l++;
			ans ();
		}
		
		else if (i == 2 && GameManager.Instance.p23) {
			// The second press works only once p23 is set, which happens when any digit lands in
			// slot 1. It consumes p23, plays the feedback and retires the button. While p23 is
			// false the press is ignored and i stays 2.
			GameManager.Instance.v = 2;
			GameObject.Find ("task").GetComponent<AudioSource>().Play ();
			GameObject.Find ("apl_part").GetComponent<ParticleSystem>().Play ();
			GameManager.Instance.p23 = false;
			GameObject.Find ("2nd1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
			GameObject.Find ("2").GetComponent<tk2dButton>().enabled = false;
			iTween.Pause(GameObject.Find ("2"));
			l++;
			ans ();
		}
	}
	/// <summary>
	/// The 7 button counts once: it writes 7 into the next slot, then disables itself and stops its
	/// pulse.
	/// </summary>
	void seven () {
			GameManager.Instance.v = 7;
			GameObject.Find ("task").GetComponent<AudioSource>().Play ();
			GameObject.Find ("apl_part").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("sev").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		    GameObject.Find ("7").GetComponent<tk2dButton>().enabled = false;
			iTween.Pause(GameObject.Find ("7"));
		l++;
		ans ();
	}
		/// <summary>
		/// Same pattern as seven, for the digit 3.
		/// </summary>
		void three () {
			GameManager.Instance.v = 3;
			GameObject.Find ("task").GetComponent<AudioSource>().Play ();
			GameObject.Find ("apl_part").GetComponent<ParticleSystem>().Play ();
				GameObject.Find ("thr").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
			GameObject.Find ("3").GetComponent<tk2dButton>().enabled = false;
			iTween.Pause(GameObject.Find ("3"));
			l++;
			ans ();
	}
		/// <summary>
		/// Handles plus once all four slots are filled. Stops and disables plus, plays the
		/// feedback, and schedules loadscene at 1 s; that reveals next, which on lv 3 leads to
		/// scene9.
		/// </summary>
		void ent () {
		iTween.Pause(GameObject.Find ("plus"));
			GameObject.Find ("task").GetComponent<AudioSource>().Play ();
			GameObject.Find ("apl_part").GetComponent<ParticleSystem>().Play ();
			GameObject.Find ("thr").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
			GameObject.Find ("plus").GetComponent<tk2dButton>().enabled = false;
			Invoke("loadscene",1f);
	}
	void cal () {
		i++;
	}
	/// <summary>
	/// Writes the latest digit v into slot l; at slot 1 it also sets p23, which unlocks the second
	/// press of 2. Example: presses 7, 2, 3, 2 fill count1 to count4 with 7, 2, 3, 2, and the
	/// fourth press also pulses and enables plus. Since 3 and 7 count once each, all four slots
	/// need both presses of 2.
	/// </summary>
	void ans () {
		
		if (l == 1) {
			count1.text = string.Format("" + GameManager.Instance.v);
			GameManager.Instance.p23 = true;
		}
		
		if (l == 2) {
			count2.text = string.Format("" + GameManager.Instance.v);
		}
		
		
		if (l == 3) {
			count3.text = string.Format("" + GameManager.Instance.v);
		}
		
		if (l == 4) {
			iTween.ScaleTo(GameObject.Find ("plus"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,"oncomplete","",
			                                                 "oncompletetarget",gameObject));
			GameObject.Find ("plus").GetComponent<tk2dButton>().enabled = true;
			count4.text = string.Format("" + GameManager.Instance.v);
		}
	}
}
