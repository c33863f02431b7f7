// Stand-in for 2D Toolkit (tk2d), the sprite, text and button kit that the scenes draw with: it keeps
// the state that the scripts set and read, and draws nothing.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public int spriteId;
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing;
	public void Play () { Playing = true; }
	public void Stop () { Playing = false; }
}

public class tk2dTextMesh : Component
{
	public string text = "";
}

// The scene sets the target object, the message, and the number for a message that takes one.
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;
	public int number;

	public void Press ()
	{
		if (enabled)
			targetObject.SendMessage(messageName, number);
	}
}
