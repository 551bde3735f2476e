using UnityEngine;
/// <summary>
/// The game's in-app products. allSkus, set in the scene, holds the six store packs (0 to 5), the
/// two offers (6 and 7) and unlock all cars (8).
/// </summary>
public class OBMENOInApps : MonoBehaviour {
	public static OBMENOInApps Instance;
	public string[] allSkus;

	void Awake(){
		Instance = this;
	}
}
