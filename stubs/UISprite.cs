// Plain stand-in of NGUI's sprite widget: only the sprite's name, which the game sets.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}
