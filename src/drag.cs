using UnityEngine;

/// <summary>
/// What drag3, drag6 and drag8 share: while the item's flag is set, a press or a drag puts the item
/// under the pointer, keeping its z.
/// </summary>
public abstract class drag : MonoBehaviour {
	protected abstract bool flag ();

	protected void OnMouseDown () {
		OnMouseDrag ();
	}

	protected void OnMouseDrag () {
		if (flag ()) {
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(point.x, point.y, transform.position.z);
		}
	}
}
