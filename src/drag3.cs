using UnityEngine;

/// <summary>
/// scene3 adds this to the item whose turn has come. A drop on the item's target clears its flag and
/// calls the scene's step for it. The basket "ba" only follows the pointer; jcollider does its catching.
/// </summary>
public class drag3 : drag {
	protected override bool flag () {
		GameManager g = GameManager.Instance;
		switch (gameObject.name) {
		case "milk": return g.p1;
		case "salt": return g.p2;
		case "baks": return g.p30;
		case "sugar": return g.p3;
		case "butter": return g.p4;
		case "egg": return g.p5;
		case "mac": return g.p6;
		case "c": return g.p7;
		case "a": return g.p8;
		case "k": return g.p9;
		case "e": return g.p10;
		case "b1": return g.p17;
		case "a1": return g.p18;
		case "k1": return g.p19;
		case "e1": return g.p20;
		case "r1": return g.p21;
		case "y1": return g.p22;
		case "ba": return g.p23;
		}
		return false;
	}

	void OnTriggerEnter (Collider other) {
		if (!flag ())
			return;
		GameManager g = GameManager.Instance;
		scene3 s = FindObjectOfType<scene3>();
		switch (gameObject.name + " on " + other.gameObject.name) {
		case "milk on bowl": g.p1 = false; s.step3 (); break;
		case "salt on bowl": g.p2 = false; s.step8 (); break;
		case "baks on bowl": g.p30 = false; s.step112 (); break;
		case "sugar on bowl": g.p3 = false; s.step13 (); break;
		case "butter on bowl": g.p4 = false; s.step18 (); break;
		case "egg on bowl": g.p5 = false; s.step20 (); break;
		case "mac on bowl":
			g.p6 = false;
			GameObject.Find("mas").GetComponent<AudioSource>().Play();
			s.step25 ();
			break;
		case "c on sc": g.p7 = false; s.step30 (); break;
		case "a on sa": g.p8 = false; s.step32 (); break;
		case "k on sk": g.p9 = false; s.step34 (); break;
		case "e on se": g.p10 = false; s.step36 (); break;
		case "b1 on sb1": g.p17 = false; s.step30 (); break;
		case "a1 on sa1": g.p18 = false; s.step32 (); break;
		case "k1 on sk1": g.p19 = false; s.step34 (); break;
		case "e1 on se1": g.p20 = false; s.step36 (); break;
		case "r1 on sr1": g.p21 = false; s.step38 (); break;
		case "y1 on sy1": g.p22 = false; s.step40 (); break;
		}
	}
}
