/*
 * Audio hub for the game: a singleton kept across scene loads that plays effects and voices
 * through the AudioSource the attribute guarantees. At start it assigns the background clip to
 * that source. Effects go through PlayOneShot, so they overlap each other and the background
 * rather than replacing its clip. Mute state is held both in isSound and in the source's mute
 * flag. Start applies the inspector value, and PlayMuteSound and PlayUnMuteSound keep the two in
 * step.
 */
using UnityEngine;

/// <summary>
/// Guarantees the AudioSource that every GetComponent&lt;AudioSource&gt;() call here relies on.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class SoundManager : Singleton<SoundManager>
{
	public AudioSource inGameLoopAudioSource;
	// if multiple sounds can be played at same time
	// this is done b/c many sounds are already stitched together
	public bool isMultipleSounds;
	public AudioClip anyFruitDrop;
	public AudioClip voiceBeautiful;
	public AudioClip brushRub;
	public AudioClip buttonClick;
	public AudioClip voiceCute;
	public AudioClip garbageThrowing;
	public AudioClip grinderStart;
	public AudioClip grinderEnd;
	public AudioClip grinderLoop;
	public AudioClip voiceHmm;
	public AudioClip milkPouring;
	public AudioClip voiceOuch;
	public AudioClip pimpleSucker;
	public AudioClip shimmer;
	public AudioClip sunCream;
	public AudioClip waterDip;
	public AudioClip waxApplying;
	public AudioClip waxRemoving;
	public AudioClip voiceGreat;
	public AudioClip voiceNice;
	public AudioClip voiceWellDone;
	public AudioClip voiceYouMadeit;
	public AudioClip prevBtnSound;
	public AudioClip voiceWow;
	/// <summary>
	/// Initial mute choice, applied once in Start.
	/// </summary>
	public bool isSound = true;
	public AudioClip gameBGSound;

	void Awake()
	{
		//keep audio source alive while changing scene
		DontDestroyOnLoad (gameObject);
		
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start ()
	{
		if (!isSound) {
			GetComponent<AudioSource> ().mute = true;
		} else {
			GetComponent<AudioSource> ().mute = false;
		}
		//background audio running through out the game:
		PlayBackgroundSound ();
		// Playback only starts if the source isn't already playing, so the background clip is not
		// restarted.
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
		}
	}

	public void PlayBackgroundSound ()
	{
		// Uses Unity's object-to-bool check: an unassigned clip leaves the source's existing clip
		// in place.
		if (gameBGSound)
			GetComponent<AudioSource> ().clip = gameBGSound;
	}

	//play this for all drag fruits

	public void PlayAnyFruitDropSound(){
		GetComponent<AudioSource>().PlayOneShot(anyFruitDrop);
	}

	public void PlayVoiceBeautiful(){
		GetComponent<AudioSource>().PlayOneShot(voiceBeautiful);
	}

	public void PlayBrushRubSound(){
			// Played at half volume; the sun cream and wax apply sounds use 0.15.
			GetComponent<AudioSource>().PlayOneShot(brushRub,0.5f);
	}
	public void PlayButtonClickSound(){
		GetComponent<AudioSource>().PlayOneShot(buttonClick);
	}

	public void PlayVoiceCute(){
		GetComponent<AudioSource>().PlayOneShot(voiceCute);
	}

	public void PlayGarbageThrowingSound(){
		GetComponent<AudioSource>().PlayOneShot(garbageThrowing);
	}

	public void PlayGrinderStartSound(){
		GetComponent<AudioSource>().PlayOneShot(grinderStart);
	}

	public void PlayGrinderEndSound(){
		GetComponent<AudioSource>().PlayOneShot(grinderEnd);
	}

	public void PlayGrinderLoopSound(){
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().PlayOneShot(grinderLoop);
	}

	public void PlayVoiceHmmmm(){
		GetComponent<AudioSource>().PlayOneShot(voiceHmm);
	}

	public void PlayMilkPouringSound(){
		GetComponent<AudioSource>().PlayOneShot(milkPouring);
	}

	public void PlayVoiceOuchSound(){
		GetComponent<AudioSource>().PlayOneShot(voiceOuch);
	}

	public void PlayPimpleSuckerSound(){
		GetComponent<AudioSource>().PlayOneShot(pimpleSucker);
	}

	public void PlayShimmerSound(){
		GetComponent<AudioSource>().PlayOneShot(shimmer);
	}

	public void PlaySunCreamSound(){
		GetComponent<AudioSource>().PlayOneShot(sunCream,0.15f);
	}

	public void PlayWaterDipSound(){
		GetComponent<AudioSource>().PlayOneShot(waterDip);
	}

	public void PlayWaxApplySound(){
			GetComponent<AudioSource>().PlayOneShot(waxApplying,0.15f);
	}

	public void PlayWaxRemovingSound(){
		GetComponent<AudioSource>().PlayOneShot(waxRemoving);
	}

	public void PlayVoiceWowSound(){
			GetComponent<AudioSource>().PlayOneShot(voiceWow);
	}
	
	public void PlayVoiceGreatSound(){
		GetComponent<AudioSource>().PlayOneShot(voiceGreat);
	}

	public void PlayVoiceNiceSound(){
		GetComponent<AudioSource>().PlayOneShot(voiceNice);
	}

	public void PlayVoiceWellDoneSound(){
		GetComponent<AudioSource>().PlayOneShot(voiceWellDone);
	}

	public void PlayVoiceYouMadeItSound(){
		GetComponent<AudioSource>().PlayOneShot(voiceYouMadeit);
	}
	public void PlayMuteSound ()
	{
		// Both values are set together, so isSound always matches the source's mute state.
		isSound = false;
		GetComponent<AudioSource>().mute = true;
	}

	public void PlayUnMuteSound ()
	{
		isSound = true;
		GetComponent<AudioSource>().mute = false;
	}


}
