using UnityEngine;
/// <summary>
/// The game scene's sounds, which the level-complete panel plays on this object's AudioSource.
/// </summary>
public class Citylevels : MonoBehaviour {
	public static Citylevels mee;
	public AudioSource audioSource;
	public AudioClip Popupaudio,LvlCompleteaudio,LvlFailaudio;

	void Awake(){
		mee = this;
		audioSource = GetComponent<AudioSource>();
	}
}
