using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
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

	/// <summary>
	/// Picks the looping music by level, three levels per clip; any other NextLevel value keeps
	/// whatever clip is already assigned.
	/// </summary>
	public virtual void Start()
	{
		switch (PlayerPrefs.GetInt("NextLevel"))
		{
			case 1:
			case 2:
			case 3:
			{
				((Component)this).audio.clip = Level1;
				break;
			}

			case 4:
			case 5:
			case 6:
			{
				((Component)this).audio.clip = Level2;
				break;
			}

			case 7:
			case 8:
			case 9:
			{
				((Component)this).audio.clip = Level3;
				break;
			}

			case 10:
			case 11:
			case 12:
			{
				((Component)this).audio.clip = Level4;
				break;
			}

			case 13:
			case 14:
			case 15:
			{
				((Component)this).audio.clip = Level5;
				break;
			}

			case 16:
			case 17:
			case 18:
			{
				((Component)this).audio.clip = Level6;
				break;
			}
		}
		((Component)this).audio.loop = true;
		((Component)this).audio.Play();
	}

	public virtual void Update()
	{
	}
}
