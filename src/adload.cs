using UnityEngine;

public class adload : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// The interstitial is requested once when this object starts, not on any later frame.
		Show ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Show()
	{
		AdmobVNTIS_Interstitial._showInterstitial();
	}
}
