/*
 * Plays the game's sound effects and background music through two AudioSources. Every effect
 * method except Sygnal1 assigns its clip and plays it only when GameController.ins.ustSfx equals
 * 1, so any other value mutes effects. Background music is switched by MuzykaWtle alone and
 * ignores that setting. All effects share playerSfx, so starting one cuts off whichever is already
 * playing.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {

	[Header("DŹWIĘKI")]
	public AudioClip clipClick;
	public AudioClip clipOk;
	public AudioClip clipNo;
	public AudioClip clipTikTak;
	public AudioClip clipPyk;
	public AudioClip clipPyk5;
	public AudioClip clipFlet;
	public AudioClip clipSztumbr;
	public AudioClip clipFanfary;
	public AudioClip clipSygnal1;
	public AudioClip clipKreda;
	public AudioClip clipBudzik;
	public AudioClip clipSmiech;

	[Header("ODTWARZACZE")]
	public AudioSource playerSfx;
	public AudioSource playerMusic;

	public static AudioManager ins;

	void Awake(){

		// Other scripts call these methods through ins, which is set here.
		ins = this;
	}

	void Start(){
	}

    public void Smiech()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipSmiech;
            playerSfx.Play();
        }
    }

    public void Pyk()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipPyk;
            playerSfx.Play();
        }
    }

    public void Pyk5()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipPyk5;
            playerSfx.Play();
        }
    }

    public void Budzik()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipBudzik;
            playerSfx.Play();
        }
    }

	public void Kreda()
	{
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipKreda;
            playerSfx.Play();
        }
    }

	public void Sygnal1()
	{
		// The clip is assigned even when effects are off, so playerSfx holds this clip afterwards
		// either way; only playback depends on ustSfx.
		playerSfx.clip = clipSygnal1;
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.Play();
        }
    }

    public void Fanfary()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipFanfary;
            playerSfx.Play();
        }
    }

    public void Klikniecie()
    {
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipClick;
            playerSfx.Play();
        }
    }

    /// <summary>
    /// true starts the music source and false stops it; ustSfx is not consulted.
    /// </summary>
    public void MuzykaWtle(bool graj)
	{
		if (graj)
		{
			playerMusic.Play();
		}else
		{
			playerMusic.Stop();
		}
	}

	public void OdpDobra()
	{
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipOk;
            playerSfx.Play();
        }
    }

	public void TikTak()
	{
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipTikTak;
            playerSfx.Play();
        }
    }

	/// <summary>
	/// Returns true in every case, whether or not the sound played.
	/// </summary>
	public bool Sztumbr()
	{
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipSztumbr;
            playerSfx.Play();
        }

		return true;
	}

	/// <summary>
	/// Like Sztumbr, it returns true whether or not ustSfx allowed playback.
	/// </summary>
	public bool OdpZla()
	{
        if (GameController.ins.ustSfx == 1)
        {
            playerSfx.clip = clipNo;
            playerSfx.Play();
        }

		return true;
	}

	public void Podpowiedz()
	{
        if (GameController.ins.ustSfx == 1)
        {
            // The hint sound is clipFlet.
            playerSfx.clip = clipFlet;
            playerSfx.Play();
        }
    }
}
