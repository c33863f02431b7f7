using UnityEngine;

/// <summary>
/// scene8 adds this to the parcel "pack", which goes into the bag, the money "mo", which goes to the
/// till, and the card "cd", which goes to the reader.
/// </summary>
public class drag8 : drag {
	protected override bool flag () {
		switch (gameObject.name) {
		case "mo": return GameManager.Instance.p2;
		case "cd": return GameManager.Instance.p7;
		}
		return GameManager.Instance.p1;
	}

	void OnTriggerEnter (Collider other) {
		if (!flag ())
			return;
		scene8 s = FindObjectOfType<scene8>();
		string target = other.gameObject.name;
		if (gameObject.name.StartsWith("pack") && target == "bag") {
			GameManager.Instance.p1 = false;
			s.step4 ();
		}
		if (gameObject.name == "mo" && target == "till") {
			GameManager.Instance.p2 = false;
			s.step5 ();
		}
		if (gameObject.name == "cd" && target == "reader") {
			GameManager.Instance.p7 = false;
			s.step9 ();
		}
	}
}
