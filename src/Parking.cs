using UnityEngine;
/// <summary>
/// The game scene's level state, as the level-complete panel reads it: how the level ended, the
/// seconds left on the countdown and the reverse-parking score. The driving and parking that set
/// them are not in this code.
/// </summary>
public class Parking : MonoBehaviour {
	public static Parking mee;
	public bool nextlvl,crashretrylvl,timeretrylvl;
	public int Countdowntime,ReverseParking;

	void Awake(){
		mee = this;
	}
}
