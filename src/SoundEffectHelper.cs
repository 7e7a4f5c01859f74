/*
 * Keeps one globally reachable sound player. Callers use the Make methods on Instance, and each
 * plays its own clip through the single audioSource unless the stored sound setting equals 2. The
 * setting is read from PlayerPrefs under GameCt.strSound in Awake, Start and every Update, so a
 * change saved elsewhere takes effect from the next frame.
 */
using UnityEngine;

/// Sound effect player
public class SoundEffectHelper : MonoBehaviour
{
	public static SoundEffectHelper Instance;
	/// <summary>
	/// Each clip field is paired with one Make method below that plays it.
	/// </summary>
	public AudioClip soundBackground;
	public AudioClip soundBomPlane;
	public AudioClip soundChangeGun;
	public AudioClip soundattackchao;
	public AudioClip soundattackcoi;
	public AudioClip soundattackgunwall;
	public AudioClip soundAttackgun;
	public AudioClip soundenemydie1;
	public AudioClip soundenemydie2;
	public AudioClip soundenemydie3;
	public AudioClip soundenemydie4;
	public AudioClip soundExpbom;
	public AudioClip soundGameOver;
	public AudioClip SoundItem;
	public AudioClip SoundMobie;
	public AudioClip soundExpbigbom;
	public AudioClip soundOlderman;
	public AudioClip soundPlayerDie;
	public AudioClip soundPlayerDie1;
	public AudioClip soundAttackGun1;
	public AudioClip soundAttackaka;
	public AudioClip soundSong;
	public AudioClip soundAttackCoi;
	public AudioClip soundEnemyattack;
	public AudioClip soundTankrun;
	public AudioClip soundTankattack;
	public AudioClip soundTankrun2;
	public AudioClip soundBossno;
	public AudioClip soundGackExp;
	public AudioClip soundwater;
	/// <summary>
	/// The one AudioSource every sound goes through; it must be assigned before any Make method
	/// runs.
	/// </summary>
	public AudioSource audioSource;
	/// <summary>
	/// Cached sound setting; only the value 2 silences the Make methods.
	/// </summary>
	int stateSound;
	void Awake()
	{
		// Register the singleton
		if (SoundEffectHelper.Instance != null)
		{
			// A second instance is only reported. The assignment below still runs, so the most
			// recently awakened instance becomes Instance.
			Debug.LogError(EncryptManager.getInstance().decode("KA81IF9CAiZFEzcnQlMAIAAJeTtQEj0sEBQ9EVBUCyARCRExWkILMUQ="));
		}
		SoundEffectHelper.Instance = this;
		stateSound=PlayerPrefs.GetInt(GameCt.strSound);
	}
	void Start () {
		// Start reads the stored setting too, so a sound asked for in the first frame obeys it.
		stateSound=PlayerPrefs.GetInt(GameCt.strSound);
	}
	
	// Update is called once per frame
	void Update () {
		// Re-read every frame rather than cached once, so toggling the setting works without
		// reloading the scene.
		stateSound=PlayerPrefs.GetInt(GameCt.strSound);
	}
	
	public  void MakesoundBackground()
	{ 
		// PlayerPrefs.GetInt yields 0 for a missing key, so sound plays until the setting is saved
		// as 2. Every Make method below uses this same test.
		if (this.stateSound!=2)
			{
			MakeSound(soundBackground);
			}
	}
	public  void MakesoundBomPlane()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundBomPlane);
		}
	}
	public  void MakesoundChangeGun()
	
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundChangeGun);
		}
		
	}
	public  void Makesoundattackchao()

	
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundattackchao);
		}
		
	}
	public  void Makesoundattackcoi()

	{
		
		if (this.stateSound!=2)
		{
			MakeSound(soundattackcoi);
		}
		
	}
	public  void Makesoundattackgunwall()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundattackgunwall);
		}

		
	}
	public  void MakesoundAttackgun()

	{
		
		if (this.stateSound!=2)
		{
			MakeSound(soundAttackgun);
		}
		
	}
	public  void Makesoundenemydie1()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundenemydie1);
		}
	}
	public  void Makesoundenemydie2()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundenemydie2);
		}
	}
	public  void Makesoundenemydie3()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundenemydie3);
		}
		
	}
	public  void Makesoundenemydie4()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundenemydie4);
		}
		
	}
	public  void MakesoundExpbom()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundExpbom);
		}
		
	}
	public  void MakesoundGameOver()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundGameOver);
		}
	}
	public void MakeSoundItem()
	{
		if (this.stateSound!=2)
		{
			MakeSound(SoundItem);
		}

	}
	public void MakeSoundMobie()
	{
		if (this.stateSound!=2)
		{
			MakeSound(SoundMobie);
		}
		
	}
	public  void MakesoundExpbigbom()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundExpbigbom);
		}
	}
	public  void MakesoundOlderman()
	{ 
		if (this.stateSound!=2)
		{
			MakeSound(soundOlderman);
		}
	}
	public  void MakesoundPlayerDie()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundPlayerDie);
		}
	}
	public  void MakesoundPlayerDie1()

	{ 
		if (this.stateSound!=2)
		{
			MakeSound(soundPlayerDie1);
		}
		
	}
	public  void MakesoundAttackGun1()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundAttackGun1);
		}
		
	}
	public  void MakesoundAttackaka()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundAttackaka);
		}
	}
	public  void MakesoundSong()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundSong);
		}
		
	}
	public  void MakesoundAttackCoi()

	{
		
		if (this.stateSound!=2)
		{
			MakeSound(soundAttackCoi);
		}
	}
	public  void MakesoundEnemyattack()

	{ 
		if (this.stateSound!=2)
		{
			MakeSound(soundEnemyattack);
		}
	}
	public  void MakesoundTankrun()

	{ 
		
		
		if (this.stateSound!=2)
		{
			MakeSound(soundTankrun);
		}
	}
	public  void MakesoundTankattack()

	{
		if (this.stateSound!=2)
		{
			MakeSound(soundTankattack);
		}

	}
	public  void MakesoundTankrun2()

	{ 
		if (this.stateSound!=2)
		{
			MakeSound(soundTankrun2);
		}
	}
	public  void MakesoundBossno()

	{ 
		if (this.stateSound!=2)
		{
			MakeSound(soundBossno);
		}
	}
	public void MakesoundGackExp()
	{
		if (this.stateSound!=2)
		{
			MakeSound(soundGackExp);
		}
	}
	public  void Makesoundwater()
	{
		
		if (this.stateSound!=2)
		{
			MakeSound(soundwater);
		}
	}

	/// <summary>
	/// Plays the clip as a one-shot on the shared source, so clips overlap instead of cutting each
	/// other off. Called directly, it skips the sound-setting test.
	/// </summary>
	public  void MakeSound(AudioClip originalClip)

	{
		audioSource .PlayOneShot(originalClip);
	}
}
