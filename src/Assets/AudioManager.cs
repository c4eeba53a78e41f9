/*
 * Plays or stops the AudioSource at an index in Audios. An index outside the array throws.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public void PlayAudio(int index)
	{
		this.Audios[index].Play();
	}

	public void StopAudio(int index)
	{
		this.Audios[index].Stop();
	}

	public AudioSource[] Audios;
}
