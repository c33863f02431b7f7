using UnityEngine;

/// <summary>
/// scene6 adds this to the raw shape "shp", which goes into the oven, and then to the baked shape "sh",
/// which goes onto the tray.
/// </summary>
public class drag6 : drag {
	bool raw () {
		return gameObject.name.StartsWith("shp");
	}

	protected override bool flag () {
		return raw () ? GameManager.Instance.p1 : GameManager.Instance.p2;
	}

	void OnTriggerEnter (Collider other) {
		if (flag () && raw () && other.gameObject.name == "oven") {
			GameManager.Instance.p1 = false;
			FindObjectOfType<scene6>().step4 ();
		}
		if (flag () && !raw () && other.gameObject.name == "tray") {
			GameManager.Instance.p2 = false;
			FindObjectOfType<scene6>().step8 ();
		}
	}
}
