/*
 * Plays background music on bgms and short effects on this object's AudioSource, with a global
 * sound switch and a slowly adjustable music pitch. The object survives scene loads, and the
 * inherited Awake removes copies placed in later scenes.
 */
using UnityEngine;

public class SoundManager : Singleton<SoundManager>
{	
	public bool isSoundOn;
	public AudioClip bgmlobby;
	
	
	
	public AudioClip bgmplay;
	
	
	public AudioClip bgmresult;
	
	public AudioClip ting;
	
	public AudioClip aliceRun;
	
	public AudioClip bird1;
	public AudioClip bird2;
	
	public AudioClip rabbitRun;
	
	public AudioClip fish;
	
	public AudioClip crash;
	
	public AudioClip yahooooo;
	
	public AudioClip changesound;
	
	public AudioClip break1sound;
	public AudioClip break2sound;
	
	public AudioSource bgms;
	public AudioSource mySources;

	/// <summary>
	/// Music pitch, clamped to between 0.9 and 1.1 by Update and applied to bgms every frame.
	/// </summary>
	public float startpitch;
	
	void Start()
	{
		// Keeps this object, and the music playing on it, alive across scene changes.
		DontDestroyOnLoad (gameObject);

		isSoundOn = true;

		startpitch = 1f;
	}
	
	
	
	void Update()
	{
		// addpitch and reducepitch change the value without limits; this clamp bounds it before it
		// reaches bgms.
		startpitch = Mathf.Clamp (startpitch, 0.9f, 1.1f);	
		bgms.pitch = startpitch;
	}
	
	public void EnableSound()
	{
		mySources.volume = 1f;
		bgms.volume = 1f;		
		isSoundOn = true;
	}
	
	public void DisableSound()
	{
		mySources.volume = 0f;
		bgms.volume = 0f;
		isSoundOn = false;
	}
	
	
	/// <summary>
	/// The mute state only changes while sound is enabled; after DisableSound the volume is already
	/// 0.
	/// </summary>
	public void bgmmuteOn()
	{
		if (isSoundOn) {
			bgms.mute = true;
		}
	}
	
	public void bgmmuteOff()
	{
		if (isSoundOn) {
			bgms.mute = false;
		}
		
		
	}
	
	public void playbgmlobby()
	{
		bgms.clip = bgmlobby;
		bgms.Play();
	}
	
	public void playbgmplay()
	{
		bgms.clip = bgmplay;
		bgms.Play();
	}
	
	public void playbgmresult()
	{
		bgms.clip = bgmresult;
		bgms.Play();
	}
	
	

	
	public void MaketingSound()
	{
		// Uses the first AudioSource on this GameObject. PlayOneShot lets effects overlap without
		// replacing that source's clip.
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (ting);
	}

	public void MakeAliceRunSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (aliceRun);
	}

	public void MakeBird1Sound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (bird1);
	}

	public void MakeBird2Sound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (bird2);
	}

	public void MakeRabbitRunSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (rabbitRun);
	}

	public void MakeFishSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (fish);
	}

	public void MakeCrashSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (crash);
	}

	public void MakeYahooSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (yahooooo);
	}
	
	public void MakeChangeSound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (changesound);
	}

	public void MakeBreak1Sound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (break1sound);
	}

	public void MakeBreak2Sound()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.PlayOneShot (break2sound);
	}

	void MakeSound()
	{
		mySources.Play ();
	}

	public void addpitch()
	{
		// Each call moves the pitch by 0.0001, so starting from 1 it takes 1000 calls to reach the
		// 1.1 cap.
		startpitch = startpitch + 0.0001f;
	}

	public void reducepitch()
	{
		startpitch = startpitch - 0.0001f;
	}

	public void resetpitch()
	{
		startpitch = 1f;
	}
}
