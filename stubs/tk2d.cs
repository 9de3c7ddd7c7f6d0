// Stand-in for the 2D Toolkit (tk2d) plug-in, which is not available here: buttons that send a
// message to a target object, sprites that show a named entry of their collection (the art itself
// is a blank placeholder: names only) and text meshes.
using System;
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	/// <summary>Sends the message while the button, and its collider where it has one, are enabled.</summary>
	public void Press()
	{
		var collider = gameObject.GetComponent<BoxCollider>();
		if (enabled && (collider == null || collider.enabled) && targetObject != null)
			targetObject.SendMessage(messageName, messageArgument);
	}
}

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public int GetSpriteIdByName(string name)
	{
		return Array.IndexOf(spriteNames, name);
	}
}

public class tk2dSprite : Component
{
	public tk2dSpriteCollectionData Collection;
	public int spriteId;

	public string CurrentSpriteName { get { return Collection.spriteNames[spriteId]; } }

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dTextMesh : Component
{
	public string text = "";
}
