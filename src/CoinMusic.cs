/*
 * Gives other scripts one shared instance whose PlayMusic plays its AudioSource.
 */
using UnityEngine;

public class CoinMusic : MonoBehaviour
{
	public static CoinMusic instance;

	public AudioSource music;

	private void Awake()
	{
		CoinMusic.instance = this;
	}

	public void PlayMusic()
	{
		this.music.Play();
	}
}
