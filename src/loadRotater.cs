/*
 * Shows a loading indicator by fading the background in, spinning this object each frame, and
 * adding a dot to the text every half second.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {

	public GameObject bg;
	public TextMesh loadingTxt;

	private void Awake() {
		loadingTxt.text = "Loading.";
		iTween.FadeFrom(bg, iTween.Hash ("a", 0, "time", 0.5, "delay", 0));
		InvokeRepeating ("loadingprogress", 1f, 0.5f);
	}

	private void Update() {
		transform.Rotate(Vector3.back * 3f);
	}

	private void loadingprogress() {
		loadingTxt.text = loadingTxt.text + ".";
		// "Loading." has 8 characters, so the third added dot makes 11 and resets it, and the text
		// shows one to three dots.
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";
		}
	}

}
