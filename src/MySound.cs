using UnityEngine;

/// <summary>
/// The sound and music switches, kept in PlayerPrefs, and the sound effects. clips follows
/// SOUND_CLIP's order, so a SOUND_CLIP value is its index.
/// </summary>
public class MySound : MonoBehaviour {

	public AudioClip[] clips;
	public bool soundON;
	public bool musicON;
	private static MySound _instance = null;
	public static MySound SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(MySound)) as MySound;
			}
			return _instance;
		}
	}
	// Read before any Start, so GameManager.Start sees the saved switches; both are on until saved.
	void Awake () {
		soundON = PlayerPrefs.GetInt("soundON", 1) == 1;
		musicON = PlayerPrefs.GetInt("musicON", 1) == 1;
	}
	public void setSoundMode (bool isOn) {
		soundON = isOn;
		PlayerPrefs.SetInt("soundON", isOn ? 1 : 0);
	}
	public void setMusicMode (bool isOn) {
		musicON = isOn;
		PlayerPrefs.SetInt("musicON", isOn ? 1 : 0);
		BGSound.SharedInstance.PlayBgSound();
	}
	/// <summary>
	/// A one-shot on source's AudioSource, so its own clip, the background music, plays on. Every
	/// caller passes false for loop.
	/// </summary>
	public static void playSound (SOUND_CLIP clip, Transform source, bool loop) {
		if (SharedInstance.soundON) {
			source.GetComponent<AudioSource>().PlayOneShot(SharedInstance.clips[(int)clip]);
		}
	}
}
