using UnityEngine;

/// <summary>
/// Click sound and background music. PlayerPrefs "FX" and "Music" are 1 while that sound is off.
/// </summary>
public class Sound : MonoBehaviour {

	public AudioSource fxSound;
	public AudioSource backGround;
	
	void Start ()
	{
		Set_BackGround();
	}
	void Play_FxSound ()
	{
		if(PlayerPrefs.GetInt("FX") == 0)
			fxSound.Play();
	}
	void Set_BackGround ()
	{
		if(PlayerPrefs.GetInt("Music") == 0 && !backGround.isPlaying)
			backGround.Play();
	}
	void Stop_Background ()
	{
		backGround.Stop();
	}
}
