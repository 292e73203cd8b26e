/*
 * Registers the latest instance in Awake so other code can call PlayMusic to start its
 * AudioSource.
 */
using UnityEngine;

public class MissileMusic : MonoBehaviour
{
	public static MissileMusic instance;

	public AudioSource music;

	private void Awake()
	{
		MissileMusic.instance = this;
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void PlayMusic()
	{
		this.music.Play();
	}
}
