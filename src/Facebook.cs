/*
 * Opens the Facebook feed dialog in the browser to share fixed game details when this object is
 * tapped.
 */
using UnityEngine;

public class Facebook : MonoBehaviour {
	const string AppId = "YOUR_FACEBOOK_APP_ID";
	const string ShareUrl = "http://www.facebook.com/dialog/feed";
	private bool fl = false;

	public static void Share(string link, string pictureLink, string name, string caption, string description, string redirectUri)
	{
		// Each value is URL-escaped so spaces, ampersands and slashes can't break the query
		// string.
		Application.OpenURL(ShareUrl + "?app_id=" + AppId +
		                    "&link=" + WWW.EscapeURL(link) +
		                    "&picture=" + WWW.EscapeURL(pictureLink) +
		                    "&name=" + WWW.EscapeURL(name) +
		                    "&caption=" + WWW.EscapeURL(caption) +
		                    "&description=" + WWW.EscapeURL(description) +
		                    "&redirect_uri=" + WWW.EscapeURL(redirectUri));
	}

	void OnMouseDown() {
		fl = true;
		print ("wer");
	}

	void FixedUpdate () {
		// The share runs on the next fixed step after the tap, and fl is cleared, so one tap opens
		// the dialog once.
		if(fl) {
			Share("https://play.google.com/store/apps/details?id=com.example.smartpoint",
			      "https://images.example/smartpoint/main_picture.png",
			      "Check out the new logical game!",
			      "Smart Pointer",
			      "Try it on Google Play!",
			      "https://www.facebook.com/");
			fl = false;
		}
	}
}
