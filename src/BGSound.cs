using UnityEngine;

/// <summary>
/// The background music: the looping clip on this object's AudioSource, following MySound.musicON.
/// </summary>
public class BGSound : MonoBehaviour {

	private static BGSound _instance = null;
	public static BGSound SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(BGSound)) as BGSound;
			}
			return _instance;
		}
	}
	// Music that already plays goes on rather than starting again.
	public void PlayBgSound () {
		AudioSource music = GetComponent<AudioSource>();
		if (!MySound.SharedInstance.musicON) {
			music.Stop();
		} else if (!music.isPlaying) {
			music.Play();
		}
	}
}
