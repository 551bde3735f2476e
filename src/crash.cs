using UnityEngine;
/// <summary>
/// The game scene's crash counter, which the level-complete panel turns into stars and coins.
/// </summary>
public class crash : MonoBehaviour {
	public static int crashcount;
}
