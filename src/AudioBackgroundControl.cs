/*
 * Picks the looping background track from the NextLevel preference and starts the attached audio
 * source once at scene start, with each AudioClip field covering three consecutive levels.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioBackgroundControl : MonoBehaviour
{
	public AudioClip Level1;

	public AudioClip Level2;

	public AudioClip Level3;

	public AudioClip Level4;

	public AudioClip Level5;

	public AudioClip Level6;

	public virtual void Start()
	{
		// Levels outside 1 to 18 match no case, so the audio source loops whatever clip it already
		// holds.
		switch (PlayerPrefs.GetInt("NextLevel"))
		{
			case 1:
			case 2:
			case 3:
			{
				audio.clip = Level1;
				break;
			}

			case 4:
			case 5:
			case 6:
			{
				audio.clip = Level2;
				break;
			}

			case 7:
			case 8:
			case 9:
			{
				audio.clip = Level3;
				break;
			}

			case 10:
			case 11:
			case 12:
			{
				audio.clip = Level4;
				break;
			}

			case 13:
			case 14:
			case 15:
			{
				audio.clip = Level5;
				break;
			}

			case 16:
			case 17:
			case 18:
			{
				audio.clip = Level6;
				break;
			}
		}
		audio.loop = true;
		audio.Play();
	}

	public virtual void Update()
	{
	}
}
