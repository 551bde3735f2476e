using UnityEngine;
/// <summary>
/// Sound state of the level-complete scene. ImageSpriteChange reads and writes it.
/// </summary>
public class ImageSpriteChangelvlcomplete : MonoBehaviour {
	public static bool sound;
}
