/*
 * Shows a spinning wait indicator for one second, then swaps to a done canvas. Half a second later
 * it asynchronously loads the scene named in startapp.LoadLevel, which the caller sets before
 * opening this scene.
 */
using UnityEngine;
public class Loading : MonoBehaviour {
	private int dotrotatespeed;
	public GameObject waitdotbg,waitdots,waittext,donedots,donebg,donemark;
	public Canvas waitcanvas,parkdonecanvas;
	void Start () {
		parkdonecanvas.enabled =false;
		Invoke("Done",1f);
	}
	
	
	void Update () {
		// The angle grows by one degree per frame, so the spin speed depends on frame rate.
		dotrotatespeed ++;
		waitdots.transform.rotation =  Quaternion.Euler (0f, 0f, -dotrotatespeed);
		donedots.transform.rotation =  Quaternion.Euler (0f, 0f, -dotrotatespeed);

	}

	void Done(){
		parkdonecanvas.enabled =true;
		waitcanvas.enabled =false;
		iTween.ScaleFrom(donebg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.1f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(donedots.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.1f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleFrom(donemark.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.3f, "easetype", iTween.EaseType.easeOutExpo));

		iTween.ScaleTo(waitdotbg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.01f, "easetype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(waitdots.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.01f, "easetype", iTween.EaseType.easeInExpo));
		iTween.ScaleTo(waittext.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f,"delay", 0.01f, "easetype", iTween.EaseType.easeInExpo));

		// The delay matches the 0.5-second shrink animations above, so they finish before the load
		// begins.
		Invoke("load",0.5f);
	}
	void load(){
		Application.LoadLevelAsync(startapp.LoadLevel);
	}
	
}
