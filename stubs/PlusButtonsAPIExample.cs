// Stand-in for the Google+ buttons plug-in (PlusButtonsAPIExample): each call prints what it was
// asked. mee is set in Awake, as the plug-in's own object does in the scene.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;

	void Awake()
	{
		mee = this;
	}

	public void CreatePlusButtons()
	{
		print("Google+: +1 button created");
	}

	public void ShoweButtons()
	{
		print("Google+: buttons shown");
	}

	public void HideButtons()
	{
		print("Google+: buttons hidden");
	}
}
