// Stand-in for 2D Toolkit (tk2d), the sprite and text renderer, which can't be had here: it keeps
// what the scripts set and draws nothing.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color;
}

public class tk2dTextMesh : Component
{
	public string text;
}

public class tk2dSpriteCollectionData : Component
{
}
