using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Fades the alpha of the Image on this object from where it is to AlphaValue over Alphatime
/// seconds of game time. Set both, then call AlphFade.
/// </summary>
public class AlphaScript : MonoBehaviour {
	public float AlphaValue;
	public float Alphatime;

	private Image image;
	private float startalpha,elapsed;
	private bool fading;

	public void AlphFade(){
		image = GetComponent<Image>();
		startalpha = image.color.a;
		elapsed = 0f;
		fading = true;
	}

	void Update () {
		if(fading){
			elapsed += Time.deltaTime;
			Color color = image.color;
			if(elapsed >= Alphatime){
				color.a = AlphaValue;
				fading = false;
			}else{
				color.a = Mathf.Lerp(startalpha,AlphaValue,elapsed/Alphatime);
			}
			image.color = color;
		}
	}
}
