/*
 * Runs a three-step tap sequence for one of four shape variants, chosen by
 * GameManager.Instance.shape, and then shows a pulsing control that loads scene8. Start pulses
 * btn3 and slides the chosen f object into place. flav reveals a p sprite and passes the pulse to
 * btn1. items, gated by the counter i and the GameManager flags p1, p2 and p3, schedules step1,
 * step2 or step3 0.1 seconds later. Each step swaps which s sprite is opaque, arms the flag for
 * the next step and schedules choc, which reveals a ch sprite and moves the pulse to btn2; step3
 * also resets i and schedules loadscene.
 */
using UnityEngine;

public class scene7 : MonoBehaviour
{
	
	/// <summary>
	/// Step counter from 1 to 3. Start sets it to 1, step1 and step2 raise it, and step3 sets it
	/// back to 1. items compares it to pick which step to schedule, and each step copies it into
	/// GameManager.Instance.td.
	/// </summary>
	private int i;
	
	// Use this for initialization
	void Start ()
	{
		// Begins at step one; together with p1 set true at the end of Start, this lets the first
		// items call schedule step1.
		i = 1; 
		
		// LoopType.loop repeats the grow to 1.2 without end; btn3 keeps pulsing until flav pauses
		// it with iTween.Pause.
		iTween.ScaleTo (GameObject.Find ("btn3"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		
		GameObject.Find ("btn3").GetComponent<tk2dButton>().enabled = true;
		 
		
		// Only one of these four blocks runs, since shape does not change in between, and for a
		// shape outside 1 to 4 no f object moves. Each block moves f<shape> to x 0.85, y -2.44
		// over one second.
		if (GameManager.Instance.shape == 4)
		{
		iTween.MoveTo(GameObject.Find("f4"), iTween.Hash("x", 0.85f, "y", -2.44f,
		                                            "time",1f,
			"easeType", iTween.EaseType.easeInOutElastic, 
			"oncomplete", "", "oncompletetarget", gameObject));	
		}
		
		if (GameManager.Instance.shape == 1)
		{
		iTween.MoveTo(GameObject.Find("f1"), iTween.Hash("x", 0.85f, "y", -2.44f,
		                                            "time",1f,
			"easeType", iTween.EaseType.easeInOutElastic, 
			"oncomplete", "", "oncompletetarget", gameObject));	
		}
		
		if (GameManager.Instance.shape == 2)
		{
		iTween.MoveTo(GameObject.Find("f2"), iTween.Hash("x", 0.85f, "y", -2.44f,
		                                            "time",1f,
			"easeType", iTween.EaseType.easeInOutElastic, 
			"oncomplete", "", "oncompletetarget", gameObject));	
		}
		
		if (GameManager.Instance.shape == 3)
		{
		iTween.MoveTo(GameObject.Find("f3"), iTween.Hash("x", 0.85f, "y", -2.44f,
		                                            "time",1f,
			"easeType", iTween.EaseType.easeInOutElastic, 
			"oncomplete", "", "oncompletetarget", gameObject));	
		}
		
		// Arms the first step; items clears it before scheduling step1, and step3 sets it again.
		GameManager.Instance.p1=true;
	}
	/// <summary>
	/// Plays the task sound and apl_part particles, stops btn1's pulse, makes the ch sprite for the
	/// current shape fully opaque, then disables btn1 and enables and pulses btn2. It is scheduled
	/// 0.1 s after each of the three steps, so this runs even when btn1 is already disabled.
	/// </summary>
	void choc ()
	{
		
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();
		
		// Pausing leaves btn1 at whatever scale its looping tween had reached.
		iTween.Pause (GameObject.Find ("btn1"));
		
		if (GameManager.Instance.shape == 4)
		{
		
		// An alpha of 1 shows the sprite, and the steps hide sprites with alpha 0 in the same way.
		// GameObject.Find returns only active objects, so these sprites must stay active even
		// while hidden, or GetComponent is called on null.
		GameObject.Find("ch4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn2").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		}
		
		if (GameManager.Instance.shape == 1)
		{
		
		GameObject.Find("ch1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn2").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		}
		
		if (GameManager.Instance.shape == 2)
		{
		
		GameObject.Find("ch2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn2").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		}
		
		if (GameManager.Instance.shape == 3)
		{
		
		GameObject.Find("ch3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn2").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn2"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		}
		
	}
	/// <summary>
	/// Same pattern as choc, one stage earlier: plays the feedback, pauses btn3, reveals the p
	/// sprite for the shape, disables btn3 and passes the enabled, pulsing state to btn1.
	/// </summary>
	void flav ()
	{
		
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();
		
		iTween.Pause (GameObject.Find ("btn3"));
		
		if (GameManager.Instance.shape == 4)
		{
		
		GameObject.Find("p4").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			
		GameObject.Find ("btn3").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));			
		}
		
		
		if (GameManager.Instance.shape == 1)
		{
		
		GameObject.Find("p1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			
		GameObject.Find ("btn3").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));			
		}
		
		if (GameManager.Instance.shape == 2)
		{
		
		GameObject.Find("p2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
			
		GameObject.Find ("btn3").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));			
		}
		
		if (GameManager.Instance.shape == 3)
		{
		
		GameObject.Find("p3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find ("btn3").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find ("btn1").GetComponent<tk2dButton>().enabled = true;
			
		iTween.ScaleTo (GameObject.Find ("btn1"), iTween.Hash (
			"x", 1.2f,"y", 1.2f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));			
		}
		
	}
	/// <summary>
	/// Plays the sound and particles on every call, even when no step is scheduled. Trace: with i
	/// at 1 and p1 true, p1 becomes false, vs becomes 1, and step1 runs 0.1 s later, raising i to 2
	/// and setting p2; the next call then matches only the i 2 branch.
	/// </summary>
	void items ()
	{
		
		GameObject.Find("task").GetComponent<AudioSource>().Play();
		GameObject.Find("apl_part").GetComponent<ParticleSystem>().Play();
		
		if (GameManager.Instance.shape == 4)
		{
		
		// i changes only inside the delayed steps, never in this method, so within one call at
		// most one of the three branches matches. Clearing the flag before the Invoke stops a
		// second call within the 0.1 s delay from scheduling the same step twice.
		if ((i == 1)&&(GameManager.Instance.p1))
		{
			
		
			GameManager.Instance.p1 = false;
			// vs records the step number just scheduled, 1, 2 or 3, in the shared GameManager.
			GameManager.Instance.vs=1;
			Invoke ("step1", 0.1f);
		
		}
		
		if ((i == 2)&&(GameManager.Instance.p2))
		{
			
			
			GameManager.Instance.p2 = false;
			GameManager.Instance.vs=2;
			Invoke ("step2", 0.1f);
		
		}
		
		// p3 is set true only by step2 and cleared here, as p1 and p2 are for the steps before.
		if ((i == 3)&&(GameManager.Instance.p3))
		{
			
			
			
			GameManager.Instance.p3 = false;
			GameManager.Instance.vs=3;
			Invoke ("step3", 0.1f);
		
		}
		}
		
		if (GameManager.Instance.shape == 1)
		{
		
		if ((i == 1)&&(GameManager.Instance.p1))
		{
			
		
			GameManager.Instance.p1 = false;
			GameManager.Instance.vs=1;
			Invoke ("step1", 0.1f);
		
		}
		
		if ((i == 2)&&(GameManager.Instance.p2))
		{
			
			
			GameManager.Instance.p2 = false;
			GameManager.Instance.vs=2;
			Invoke ("step2", 0.1f);
		
		}
		
		if ((i == 3)&&(GameManager.Instance.p3))
		{
			
			
			
			GameManager.Instance.p3 = false;
			GameManager.Instance.vs=3;
			Invoke ("step3", 0.1f);
		
		}
		}
		
		if (GameManager.Instance.shape == 2)
		{
		
		if ((i == 1)&&(GameManager.Instance.p1))
		{
			
		
			GameManager.Instance.p1 = false;
			GameManager.Instance.vs=1;
			Invoke ("step1", 0.1f);
		
		}
		
		if ((i == 2)&&(GameManager.Instance.p2))
		{
			
			
			GameManager.Instance.p2 = false;
			GameManager.Instance.vs=2;
			Invoke ("step2", 0.1f);
		
		}
		
		if ((i == 3)&&(GameManager.Instance.p3))
		{
			
			
			
			GameManager.Instance.p3 = false;
			GameManager.Instance.vs=3;
			Invoke ("step3", 0.1f);
		
		}
		}
		
		if (GameManager.Instance.shape == 3)
		{
		
		if ((i == 1)&&(GameManager.Instance.p1))
		{
			
		
			GameManager.Instance.p1 = false;
			GameManager.Instance.vs=1;
			Invoke ("step1", 0.1f);
		
		}
		
		if ((i == 2)&&(GameManager.Instance.p2))
		{
			
			
			GameManager.Instance.p2 = false;
			GameManager.Instance.vs=2;
			Invoke ("step2", 0.1f);
		
		}
		
		if ((i == 3)&&(GameManager.Instance.p3))
		{
			
			
			
			GameManager.Instance.p3 = false;
			GameManager.Instance.vs=3;
			Invoke ("step3", 0.1f);
		
		}
		}
		
		
	}
	/// <summary>
	/// Hides the third s sprite of the shape and shows the first, which also undoes the state that
	/// a previous step3 left behind. For shape 1 the sprites are s1 to s3; the other shapes use
	/// s&lt;shape&gt;1 to s&lt;shape&gt;3.
	/// </summary>
	void step1 ()
	{
		if (GameManager.Instance.shape == 4)
		{
		
		
		GameObject.Find ("s43").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s41").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		// Arms step2; items schedules step2 only when i is 2 and this flag is set.
		GameManager.Instance.p2 = true;
		
		Invoke ("choc", 0.1f);
		
		// i goes from 1 to 2 here, and td receives the new value.
		i++;
		
		GameManager.Instance.td=i;
		}
		
		
		if (GameManager.Instance.shape == 1)
		{
		
		
		GameObject.Find ("s3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameManager.Instance.p2 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 2)
		{
		
		
		GameObject.Find ("s23").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s21").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameManager.Instance.p2 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 3)
		{
		
		
		GameObject.Find ("s33").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s31").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		
		GameManager.Instance.p2 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
	}
	/// <summary>
	/// Hides the first s sprite and shows the second, arms p3 for step3, raises i from 2 to 3 and
	/// schedules choc.
	/// </summary>
	void step2 ()
	{
		if (GameManager.Instance.shape == 4)
		{
		GameObject.Find ("s41").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s42").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p3 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 1)
		{
		GameObject.Find ("s1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p3 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 2)
		{
		GameObject.Find ("s21").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s22").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p3 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 3)
		{
		GameObject.Find ("s31").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s32").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p3 = true;
		
		Invoke ("choc", 0.1f);
		
		i++;
		
		GameManager.Instance.td=i;
		}
	}
	/// <summary>
	/// Ends the sequence: shows the third s sprite, sets p1 and i back to 1 so the cycle can
	/// restart at step1, and schedules both loadscene and choc 0.1 s later.
	/// </summary>
	void step3 ()
	{
		if (GameManager.Instance.shape == 4)
		{
		GameObject.Find ("s42").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s43").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p1 = true;
		
		Invoke ("loadscene", 0.1f);
		
		Invoke ("choc", 0.1f);
		
		// Reset rather than incremented, so td reads 1 after the third step, not 4.
		i = 1;
		
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 1)
		{
		GameObject.Find ("s2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p1 = true;
		
		Invoke ("loadscene", 0.1f);
		
		Invoke ("choc", 0.1f);
		
		i = 1;
		
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 2)
		{
		GameObject.Find ("s22").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s23").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p1 = true;
		
		Invoke ("loadscene", 0.1f);
		
		Invoke ("choc", 0.1f);
		
		i = 1;
		
		
		GameManager.Instance.td=i;
		}
		
		if (GameManager.Instance.shape == 3)
		{
		GameObject.Find ("s32").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find ("s33").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		 
		
		GameManager.Instance.p1 = true;
		
		Invoke ("loadscene", 0.1f);
		
		Invoke ("choc", 0.1f);
		
		i = 1;
		
		
		GameManager.Instance.td=i;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Plays the greet sound and part particles, then makes next fully opaque and enabled with a
	/// gentle 1.02 pulse, smaller than the 1.2 used for the step buttons. It is scheduled by step3
	/// in every shape branch.
	/// </summary>
	public void loadscene ()
	{
		
		GameObject.Find("greet").GetComponent<AudioSource>().Play();
		GameObject.Find("part").GetComponent<ParticleSystem>().Play();
		
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash (
			"x", 1.02f,"y", 1.02f,
			"loopType",iTween.LoopType.loop,
			"oncomplete", "", "oncompletetarget", gameObject));
		
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Loads scene8 by name, so that scene must be in the build settings. Application.LoadLevel
	/// switches scenes at the end of the frame, so the following line still runs and leaves p1
	/// false in the shared GameManager.
	/// </summary>
	void next_btn ()
	{
		Application.LoadLevel("scene8");             
		GameManager.Instance.p1 = false;
	}
}
