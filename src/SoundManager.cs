/*
 * Keeps one sound on/off setting that survives scene loads and gates MasterAudio playback on it.
 * The setting is saved in PlayerPrefs under "sound" (1 on, 0 off) and starts on when nothing is
 * saved. The accessor finds or creates the component. Turning sound on restarts the current
 * scene's music, and turning it off stops all audio.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class SoundManager : MonoBehaviour {
	private bool isSound;
	public static SoundManager _instance;
    
   

    public static SoundManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<SoundManager>();

                if (_instance == null)
                {
                    _instance = new GameObject("SoundManager").AddComponent<SoundManager>();
                }
            }

            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    
    void Awake ()
    {
		DontDestroyOnLoad (gameObject);
        // Runs after any lookup the accessor made, so this object replaces whatever it found or
        // created.
        instance = this;
		isSound = PlayerPrefs.GetInt ("sound", 1)==1;
	}
	
	public void SoundOn(){
		// Repeat calls do nothing, so saving and restarting music happen only on a real change.
		if (!isSound) {
			isSound = true;
			PlayerPrefs.SetInt ("sound", 1);
            // Only the Game and Menu scenes get music here; in other scenes nothing plays until
            // PlaySound is called.
            if (Application.loadedLevelName == "Game")
            {
            	MasterAudio.PlaySound("battle");
            }
            else if (Application.loadedLevelName == "Menu")
            {
            	MasterAudio.PlaySound("menu");
            }
		}
	}
	public void SoundOff(){
		if (isSound) {
			isSound = false;
			PlayerPrefs.SetInt ("sound", 0);
            MasterAudio.StopEverything();
		}
	}
	public bool SwitchSound(){
		if (isSound) {
			SoundOff ();
		} else {
			SoundOn ();
		}
		return isSound;
	}
	
	public void PlaySound(string group){
		if (isSound) {
            MasterAudio.PlaySound(group);
		}
		
	}	
	public void StopSound(string group){
		if (isSound) {
            MasterAudio.StopAllOfSound(group);
		}			
	}
	/// <summary>
	/// Pause and resume ignore the on/off flag.
	/// </summary>
	public static void PauseSound(){
        MasterAudio.PauseEverything();
	}
	
	public static void ResumeSound(){
        MasterAudio.ResumeAllPlaylists();
	}

}
